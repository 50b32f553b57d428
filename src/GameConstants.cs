/*
 * Saves the player's shop and settings data in Unity PlayerPrefs through small static get/set
 * pairs, each tied to a fixed string key. It also serves the stats for five sniper and five
 * assault weapons at four upgrade levels each. Cash, sound, music, upgrade counters, selections,
 * and per-weapon unlock and upgrade values are each stored as an int under their own key. Indexed
 * keys are built by appending the weapon index to a prefix. The two getUpdates methods turn a
 * weapon index and a level index into eight display strings taken from the static tables lower
 * down, refilling one shared list on every call. resetPlayerPreff rewrites the cash and the
 * per-weapon keys to their starting values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every member is static, so callers go through the class name and no instance has to exist in a
/// scene. The static fields and the perks list live for the whole run and are shared across scene
/// loads.
/// </summary>
public class GameConstants : MonoBehaviour
{
    /// <summary>
    /// Held only in memory: this field is never written to PlayerPrefs here, starts at 0 and is
    /// lost when the application restarts. The next two ints behave the same way.
    /// </summary>
    public static int levelSelected;
    /// <summary>
    /// Separate from the "ModeSelected" key used by getModeSelected and setModeSelected. Assigning
    /// this field does not change the stored value, and storing a value does not change this field.
    /// </summary>
    public static int modeSelected;
    public static int weaponTypeSelected;
    /// <summary>
    /// Stays null until some caller assigns it, so readers must allow for null.
    /// </summary>
    public static string menuSelected;

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when the key has never been written, so a fresh install reads 0
    /// cash until setCash or resetPlayerPreff runs.
    /// </summary>
    public static int getCash()
    {
        return PlayerPrefs.GetInt("Cash");
    }
    /// <summary>
    /// Replaces the stored balance outright. incrementCash and DecrementCash both go through this
    /// setter after reading the current value.
    /// </summary>
    public static void setCash(int cash)
    {
        PlayerPrefs.SetInt("Cash", cash+00);
    }
    /// <summary>
    /// Reads, adds and writes back: with 5000 stored, incrementCash(250) stores 5250. A negative
    /// argument lowers the balance, and a sum past int.MaxValue wraps under C#'s default unchecked
    /// arithmetic.
    /// </summary>
    public static void incrementCash(int cash)
    {
        setCash(getCash()+ cash);
    }
    /// <summary>
    /// Subtracts with no lower bound, so 100 stored and DecrementCash(150) stores -50. Any check
    /// that the player can afford a cost has to happen before this call.
    /// </summary>
    public static void DecrementCash(int cash)
    {
        setCash(getCash() - cash);
    }

    /// <summary>
    /// Stores the integer as given, with no range check. What each value means is up to the code
    /// that reads it back through getSound.
    /// </summary>
    public static void setSound(int i)
    {
        PlayerPrefs.SetInt("Sound", i);
    }
    /// <summary>
    /// Returns 0 until setSound has been called once, because GetInt falls back to 0 for a missing
    /// key.
    /// </summary>
    public static int getSound()
    {
        return PlayerPrefs.GetInt("Sound");
    }
    /// <summary>
    /// Same pattern as the sound pair but under its own "Music" key, so the two settings change
    /// independently.
    /// </summary>
    public static void setMusic(int i)
    {
        PlayerPrefs.SetInt("Music", i);
    }
    public static int getMusic()
    {
        return PlayerPrefs.GetInt("Music");
    }
    /// <summary>
    /// A single counter under "SniperLevel", separate from the per-weapon keys read by
    /// GetSniperLevel(int) further down. C# treats the lower-case and upper-case names as different
    /// methods.
    /// </summary>
    public static int getSniperLevel()
    {
        return PlayerPrefs.GetInt("SniperLevel");
    }
    /// <summary>
    /// Overwrites the counter outright; incrementSniperLevel adds one through this setter.
    /// </summary>
    public static void setSniperLevel(int i)
    {
        PlayerPrefs.SetInt("SniperLevel", i);
    }
    /// <summary>
    /// Read-modify-write of the single counter: a stored 3 becomes 4. No upper limit is applied
    /// here.
    /// </summary>
    public static void incrementSniperLevel()
    {
        setSniperLevel (getSniperLevel() + 1);
    }
    /// <summary>
    /// Assault counterpart of the sniper counter, kept under "AssaultLevel".
    /// </summary>
    public static int getAssaultLevel()
    {
        return PlayerPrefs.GetInt("AssaultLevel");
    }
    public static void setAssaultLevel(int i)
    {
        PlayerPrefs.SetInt("AssaultLevel", i);
    }
    /// <summary>
    /// Adds one to the stored assault counter: 0 becomes 1 on the first call after a fresh install.
    /// </summary>
    public static void incrementAssaultLevel()
    {
        setAssaultLevel(getAssaultLevel() + 1);
    }
    /// <summary>
    /// Saved mode choice, separate from the static modeSelected field. Code that needs the value to
    /// survive a restart uses this pair.
    /// </summary>
    public static int getModeSelected()
    {
        return PlayerPrefs.GetInt("ModeSelected");
    }
    /// <summary>
    /// Writes the mode under "ModeSelected". It stays until overwritten; resetPlayerPreff does not
    /// clear it.
    /// </summary>
    public static void setModeSelected(int i)
    {
        PlayerPrefs.SetInt("ModeSelected", i);
    }
    /// <summary>
    /// Stored under its own key and not linked to the "SniperLevel" counter. Nothing in this class
    /// checks that the selected value stays within that counter.
    /// </summary>
    public static int getSniperLevelSelected()
    {
        return PlayerPrefs.GetInt("SniperLevelSelected");
    }
    public static void setSniperLevelSelected(int i)
    {
        PlayerPrefs.SetInt("SniperLevelSelected", i);
    }
    /// <summary>
    /// Assault equivalent of the sniper selection pair, under "AssaultLevelSelected";
    /// resetPlayerPreff leaves it untouched.
    /// </summary>
    public static int getAssaultLevelSelected()
    {
        return PlayerPrefs.GetInt("AssaultLevelSelected");
    }
    public static void setAssaultLevelSelected(int i)
    {
        PlayerPrefs.SetInt("AssaultLevelSelected", i);
    }
    /// <summary>
    /// Stored sniper gun choice. getUpdatesSniper only recognises indices 0 to 4, but this pair
    /// accepts any int.
    /// </summary>
    public static int getGunSniper()
    {
        return PlayerPrefs.GetInt("SniperGun");
    }
    /// <summary>
    /// Overwrites the stored sniper gun choice; resetPlayerPreff leaves it as is.
    /// </summary>
    public static void setGunSniper(int i)
    {
        PlayerPrefs.SetInt("SniperGun", i);
    }
    /// <summary>
    /// Assault gun choice under "AssaultGun"; getUpdatesAssault only recognises indices 0 to 4.
    /// </summary>
    public static int getGunAssault()
    {
        return PlayerPrefs.GetInt("AssaultGun");
    }
    public static void setGunAssault(int i)
    {
        PlayerPrefs.SetInt("AssaultGun", i);
    }
    /// <summary>
    /// Builds one key per weapon by appending the index, so setSniperUnlock(2, 1) writes 1 under
    /// "Sniper2". An int suffix cannot collide with "SniperGun" or "SniperLevel", whose suffixes
    /// are letters.
    /// </summary>
    public static void setSniperUnlock(int i,int j)
    {
        PlayerPrefs.SetInt("Sniper"+i, j);
    }
    /// <summary>
    /// Assault counterpart, with keys "Assault0", "Assault1" and so on.
    /// </summary>
    public static void setAssaultUnlock(int i, int j)
    {
        PlayerPrefs.SetInt("Assault"+ i, j);
    }
    /// <summary>
    /// Returns 0 for any index whose key was never written, which covers every index on first
    /// launch.
    /// </summary>
    public static int getSniperUnlock(int i)
    {
        return PlayerPrefs.GetInt("Sniper" + i);
    }
    public static int getAssaultUnlock(int i)
    {
        return PlayerPrefs.GetInt("Assault" + i);
    }
    /// <summary>
    /// Writes the same "SniperLevelUpdate"+i key as SetSniperLevelUpdate, so the two setters are
    /// interchangeable. It is a different method from the one-argument setSniperLevel, which stores
    /// the single "SniperLevel" counter.
    /// </summary>
    public static void SetSniperLevel(int i, int j)
    {
        PlayerPrefs.SetInt("SniperLevelUpdate" + i, j);
    }
    /// <summary>
    /// Same key as SetAssaultLevelUpdate, so either setter changes what both assault per-weapon
    /// getters return.
    /// </summary>
    public static void SetAssaultLevel(int i, int j)
    {
        PlayerPrefs.SetInt("AssaultLevelUpdate" + i, j);
    }
    /// <summary>
    /// Reads the same key as GetSniperLevelUpdate and always returns the same value.
    /// </summary>
    public static int GetSniperLevel(int i)
    {
        return PlayerPrefs.GetInt("SniperLevelUpdate" + i);
    }
    /// <summary>
    /// Same read as GetAssaultLevelUpdate.
    /// </summary>
    public static int GetAssaultLevel(int i)
    {
        return PlayerPrefs.GetInt("AssaultLevelUpdate" + i);
    }
    /// <summary>
    /// Per-weapon upgrade level; resetPlayerPreff writes 0 here for indices 0 to 4.
    /// getUpdatesSniper accepts levels 0 to 3 only, so a stored value outside that range gives an
    /// empty list there.
    /// </summary>
    public static void SetSniperLevelUpdate(int i, int j)
    {
        PlayerPrefs.SetInt("SniperLevelUpdate" + i, j);
    }
    public static void SetAssaultLevelUpdate(int i, int j)
    {
        PlayerPrefs.SetInt("AssaultLevelUpdate" + i, j);
    }
    /// <summary>
    /// Returns 0 for a weapon whose key was never written, which is the first level in
    /// getUpdatesSniper's zero-based numbering.
    /// </summary>
    public static int GetSniperLevelUpdate(int i)
    {
        return PlayerPrefs.GetInt("SniperLevelUpdate" + i);
    }
    /// <summary>
    /// Returns 0 for an unwritten key. Values outside 0 to 3 produce an empty list from
    /// getUpdatesAssault.
    /// </summary>
    public static int GetAssaultLevelUpdate(int i)
    {
        return PlayerPrefs.GetInt("AssaultLevelUpdate" + i);
    }

    /// <summary>
    /// One list reused by both getUpdates methods and returned by reference. A caller that keeps
    /// the returned list will see its contents replaced by the next call to either method, so it
    /// should copy the list first if it needs two stat sets at once.
    /// </summary>
    public static List<string> perks = new List<string>();

    /// <summary>
    /// Looks up weapon a (0 to 4) at upgrade level b (0 to 3) and fills perks with eight strings in
    /// a fixed order: power, recoil, stability, max zoom, reload time, capacity, cost, and a "Level
    /// N" label where N is b + 1. For example, getUpdatesSniper(2, 1) returns "50", "4.20", "40",
    /// "32", "2.3", "3", "1350", "Level 2". Any a or b outside those ranges matches no case and
    /// returns the list empty.
    /// </summary>
    public static List<string> getUpdatesSniper(int a, int b)
    {
        // Clearing first stops entries from a previous call, sniper or assault, piling up ahead of
        // the new eight. It is also what makes an unmatched index return an empty list.
        perks.Clear();

        // Case 0 reads the sniper1 fields, case 1 sniper2, and so on up to case 4 for sniper5, so
        // the field number is always a + 1.
        switch (a)
        {
            case 0:
                // The inner index is zero-based while the field names and label are one-based: b =
                // 0 selects the Level1 fields and adds "Level 1".
                switch (b)
                {
                    case 0:
                        // The add order sets the list indices callers read: 0 power, 1 recoil, 2
                        // stability, 3 max zoom, 4 reload time, 5 capacity, 6 cost, 7 label. Every
                        // branch below keeps this order.
                        perks.Add(sniper1Level1Power);
                        perks.Add(sniper1Level1recoil);
                        perks.Add(sniper1Level1stability);
                        perks.Add(sniper1Level1MaxZoom);
                        perks.Add(sniper1Level1ReloadTime);
                        perks.Add(sniper1Level1Capacity);
                        perks.Add(sniper1Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(sniper1Level2Power);
                        perks.Add(sniper1Level2recoil);
                        perks.Add(sniper1Level2stability);
                        perks.Add(sniper1Level2MaxZoom);
                        perks.Add(sniper1Level2ReloadTime);
                        perks.Add(sniper1Level2Capacity);
                        perks.Add(sniper1Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(sniper1Level3Power);
                        perks.Add(sniper1Level3recoil);
                        perks.Add(sniper1Level3stability);
                        perks.Add(sniper1Level3MaxZoom);
                        perks.Add(sniper1Level3ReloadTime);
                        perks.Add(sniper1Level3Capacity);
                        perks.Add(sniper1Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(sniper1Level4Power);
                        perks.Add(sniper1Level4recoil);
                        perks.Add(sniper1Level4stability);
                        perks.Add(sniper1Level4MaxZoom);
                        perks.Add(sniper1Level4ReloadTime);
                        perks.Add(sniper1Level4Capacity);
                        perks.Add(sniper1Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 1:
                switch (b)
                {
                    case 0:
                        perks.Add(sniper2Level1Power);
                        perks.Add(sniper2Level1recoil);
                        perks.Add(sniper2Level1stability);
                        perks.Add(sniper2Level1MaxZoom);
                        perks.Add(sniper2Level1ReloadTime);
                        perks.Add(sniper2Level1Capacity);
                        perks.Add(sniper2Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(sniper2Level2Power);
                        perks.Add(sniper2Level2recoil);
                        perks.Add(sniper2Level2stability);
                        perks.Add(sniper2Level2MaxZoom);
                        perks.Add(sniper2Level2ReloadTime);
                        perks.Add(sniper2Level2Capacity);
                        perks.Add(sniper2Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(sniper2Level3Power);
                        perks.Add(sniper2Level3recoil);
                        perks.Add(sniper2Level3stability);
                        perks.Add(sniper2Level3MaxZoom);
                        perks.Add(sniper2Level3ReloadTime);
                        perks.Add(sniper2Level3Capacity);
                        perks.Add(sniper2Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(sniper2Level4Power);
                        perks.Add(sniper2Level4recoil);
                        perks.Add(sniper2Level4stability);
                        perks.Add(sniper2Level4MaxZoom);
                        perks.Add(sniper2Level4ReloadTime);
                        perks.Add(sniper2Level4Capacity);
                        perks.Add(sniper2Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 2:
                switch (b)
                {
                    case 0:
                        perks.Add(sniper3Level1Power);
                        perks.Add(sniper3Level1recoil);
                        perks.Add(sniper3Level1stability);
                        perks.Add(sniper3Level1MaxZoom);
                        perks.Add(sniper3Level1ReloadTime);
                        perks.Add(sniper3Level1Capacity);
                        perks.Add(sniper3Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(sniper3Level2Power);
                        perks.Add(sniper3Level2recoil);
                        perks.Add(sniper3Level2stability);
                        perks.Add(sniper3Level2MaxZoom);
                        perks.Add(sniper3Level2ReloadTime);
                        perks.Add(sniper3Level2Capacity);
                        perks.Add(sniper3Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(sniper3Level3Power);
                        perks.Add(sniper3Level3recoil);
                        perks.Add(sniper3Level3stability);
                        perks.Add(sniper3Level3MaxZoom);
                        perks.Add(sniper3Level3ReloadTime);
                        perks.Add(sniper3Level3Capacity);
                        perks.Add(sniper3Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(sniper3Level4Power);
                        perks.Add(sniper3Level4recoil);
                        perks.Add(sniper3Level4stability);
                        perks.Add(sniper3Level4MaxZoom);
                        perks.Add(sniper3Level4ReloadTime);
                        perks.Add(sniper3Level4Capacity);
                        perks.Add(sniper3Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 3:
                switch (b)
                {
                    case 0:
                        perks.Add(sniper4Level1Power);
                        perks.Add(sniper4Level1recoil);
                        perks.Add(sniper4Level1stability);
                        perks.Add(sniper4Level1MaxZoom);
                        perks.Add(sniper4Level1ReloadTime);
                        perks.Add(sniper4Level1Capacity);
                        perks.Add(sniper4Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(sniper4Level2Power);
                        perks.Add(sniper4Level2recoil);
                        perks.Add(sniper4Level2stability);
                        perks.Add(sniper4Level2MaxZoom);
                        perks.Add(sniper4Level2ReloadTime);
                        perks.Add(sniper4Level2Capacity);
                        perks.Add(sniper4Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(sniper4Level3Power);
                        perks.Add(sniper4Level3recoil);
                        perks.Add(sniper4Level3stability);
                        perks.Add(sniper4Level3MaxZoom);
                        perks.Add(sniper4Level3ReloadTime);
                        perks.Add(sniper4Level3Capacity);
                        perks.Add(sniper4Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(sniper4Level4Power);
                        perks.Add(sniper4Level4recoil);
                        perks.Add(sniper4Level4stability);
                        perks.Add(sniper4Level4MaxZoom);
                        perks.Add(sniper4Level4ReloadTime);
                        perks.Add(sniper4Level4Capacity);
                        perks.Add(sniper4Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 4:
                switch (b)
                {
                    case 0:
                        perks.Add(sniper5Level1Power);
                        perks.Add(sniper5Level1recoil);
                        perks.Add(sniper5Level1stability);
                        perks.Add(sniper5Level1MaxZoom);
                        perks.Add(sniper5Level1ReloadTime);
                        perks.Add(sniper5Level1Capacity);
                        perks.Add(sniper5Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(sniper5Level2Power);
                        perks.Add(sniper5Level2recoil);
                        perks.Add(sniper5Level2stability);
                        perks.Add(sniper5Level2MaxZoom);
                        perks.Add(sniper5Level2ReloadTime);
                        perks.Add(sniper5Level2Capacity);
                        perks.Add(sniper5Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(sniper5Level3Power);
                        perks.Add(sniper5Level3recoil);
                        perks.Add(sniper5Level3stability);
                        perks.Add(sniper5Level3MaxZoom);
                        perks.Add(sniper5Level3ReloadTime);
                        perks.Add(sniper5Level3Capacity);
                        perks.Add(sniper5Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(sniper5Level4Power);
                        perks.Add(sniper5Level4recoil);
                        perks.Add(sniper5Level4stability);
                        perks.Add(sniper5Level4MaxZoom);
                        perks.Add(sniper5Level4ReloadTime);
                        perks.Add(sniper5Level4Capacity);
                        perks.Add(sniper5Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
        }
        // Returns the shared perks instance itself, not a copy.
        return perks;
    }
    /// <summary>
    /// Same lookup and same eight-entry layout as getUpdatesSniper, reading the assault tables.
    /// getUpdatesAssault(0, 0) gives "10", "3", "100", then the max zoom entry, "1.5", "15", "750",
    /// "Level 1". Indices outside 0 to 4 or 0 to 3 again return an empty list.
    /// </summary>
    public static List<string> getUpdatesAssault(int a, int b)
    {
        // Clears the list shared with getUpdatesSniper, so any list earlier returned by either
        // method is emptied here.
        perks.Clear();

        // Case a reads the assault fields numbered a + 1, and each inner case b reads the Level
        // fields numbered b + 1.
        switch (a)
        {
            case 0:
                switch (b)
                {
                    case 0:
                        // Entry order matches the sniper branches exactly, so a display that reads
                        // by index works for both categories.
                        perks.Add(assault1Level1Power);
                        perks.Add(assault1Level1recoil);
                        perks.Add(assault1Level1stability);
                        perks.Add(assault1Level1MaxZoom);
                        perks.Add(assault1Level1ReloadTime);
                        perks.Add(assault1Level1Capacity);
                        perks.Add(assault1Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(assault1Level2Power);
                        perks.Add(assault1Level2recoil);
                        perks.Add(assault1Level2stability);
                        perks.Add(assault1Level2MaxZoom);
                        perks.Add(assault1Level2ReloadTime);
                        perks.Add(assault1Level2Capacity);
                        perks.Add(assault1Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(assault1Level3Power);
                        perks.Add(assault1Level3recoil);
                        perks.Add(assault1Level3stability);
                        perks.Add(assault1Level3MaxZoom);
                        perks.Add(assault1Level3ReloadTime);
                        perks.Add(assault1Level3Capacity);
                        perks.Add(assault1Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(assault1Level4Power);
                        perks.Add(assault1Level4recoil);
                        perks.Add(assault1Level4stability);
                        perks.Add(assault1Level4MaxZoom);
                        perks.Add(assault1Level4ReloadTime);
                        perks.Add(assault1Level4Capacity);
                        perks.Add(assault1Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 1:
                switch (b)
                {
                    case 0:
                        perks.Add(assault2Level1Power);
                        perks.Add(assault2Level1recoil);
                        perks.Add(assault2Level1stability);
                        perks.Add(assault2Level1MaxZoom);
                        perks.Add(assault2Level1ReloadTime);
                        perks.Add(assault2Level1Capacity);
                        perks.Add(assault2Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(assault2Level2Power);
                        perks.Add(assault2Level2recoil);
                        perks.Add(assault2Level2stability);
                        perks.Add(assault2Level2MaxZoom);
                        perks.Add(assault2Level2ReloadTime);
                        perks.Add(assault2Level2Capacity);
                        perks.Add(assault2Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(assault2Level3Power);
                        perks.Add(assault2Level3recoil);
                        perks.Add(assault2Level3stability);
                        perks.Add(assault2Level3MaxZoom);
                        perks.Add(assault2Level3ReloadTime);
                        perks.Add(assault2Level3Capacity);
                        perks.Add(assault2Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(assault2Level4Power);
                        perks.Add(assault2Level4recoil);
                        perks.Add(assault2Level4stability);
                        perks.Add(assault2Level4MaxZoom);
                        perks.Add(assault2Level4ReloadTime);
                        perks.Add(assault2Level4Capacity);
                        perks.Add(assault2Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 2:
                switch (b)
                {
                    case 0:
                        perks.Add(assault3Level1Power);
                        perks.Add(assault3Level1recoil);
                        perks.Add(assault3Level1stability);
                        perks.Add(assault3Level1MaxZoom);
                        perks.Add(assault3Level1ReloadTime);
                        perks.Add(assault3Level1Capacity);
                        perks.Add(assault3Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(assault3Level2Power);
                        perks.Add(assault3Level2recoil);
                        perks.Add(assault3Level2stability);
                        perks.Add(assault3Level2MaxZoom);
                        perks.Add(assault3Level2ReloadTime);
                        perks.Add(assault3Level2Capacity);
                        perks.Add(assault3Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(assault3Level3Power);
                        perks.Add(assault3Level3recoil);
                        perks.Add(assault3Level3stability);
                        perks.Add(assault3Level3MaxZoom);
                        perks.Add(assault3Level3ReloadTime);
                        perks.Add(assault3Level3Capacity);
                        perks.Add(assault3Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(assault3Level4Power);
                        perks.Add(assault3Level4recoil);
                        perks.Add(assault3Level4stability);
                        perks.Add(assault3Level4MaxZoom);
                        perks.Add(assault3Level4ReloadTime);
                        perks.Add(assault3Level4Capacity);
                        perks.Add(assault3Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 3:
                switch (b)
                {
                    case 0:
                        perks.Add(assault4Level1Power);
                        perks.Add(assault4Level1recoil);
                        perks.Add(assault4Level1stability);
                        perks.Add(assault4Level1MaxZoom);
                        perks.Add(assault4Level1ReloadTime);
                        perks.Add(assault4Level1Capacity);
                        perks.Add(assault4Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(assault4Level2Power);
                        perks.Add(assault4Level2recoil);
                        perks.Add(assault4Level2stability);
                        perks.Add(assault4Level2MaxZoom);
                        perks.Add(assault4Level2ReloadTime);
                        perks.Add(assault4Level2Capacity);
                        perks.Add(assault4Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(assault4Level3Power);
                        perks.Add(assault4Level3recoil);
                        perks.Add(assault4Level3stability);
                        perks.Add(assault4Level3MaxZoom);
                        perks.Add(assault4Level3ReloadTime);
                        perks.Add(assault4Level3Capacity);
                        perks.Add(assault4Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(assault4Level4Power);
                        perks.Add(assault4Level4recoil);
                        perks.Add(assault4Level4stability);
                        perks.Add(assault4Level4MaxZoom);
                        perks.Add(assault4Level4ReloadTime);
                        perks.Add(assault4Level4Capacity);
                        perks.Add(assault4Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
            case 4:
                switch (b)
                {
                    case 0:
                        perks.Add(assault5Level1Power);
                        perks.Add(assault5Level1recoil);
                        perks.Add(assault5Level1stability);
                        perks.Add(assault5Level1MaxZoom);
                        perks.Add(assault5Level1ReloadTime);
                        perks.Add(assault5Level1Capacity);
                        perks.Add(assault5Level1Cost);
                        perks.Add("Level 1");

                        break;
                    case 1:
                        perks.Add(assault5Level2Power);
                        perks.Add(assault5Level2recoil);
                        perks.Add(assault5Level2stability);
                        perks.Add(assault5Level2MaxZoom);
                        perks.Add(assault5Level2ReloadTime);
                        perks.Add(assault5Level2Capacity);
                        perks.Add(assault5Level2Cost);
                        perks.Add("Level 2");

                        break;
                    case 2:
                        perks.Add(assault5Level3Power);
                        perks.Add(assault5Level3recoil);
                        perks.Add(assault5Level3stability);
                        perks.Add(assault5Level3MaxZoom);
                        perks.Add(assault5Level3ReloadTime);
                        perks.Add(assault5Level3Capacity);
                        perks.Add(assault5Level3Cost);
                        perks.Add("Level 3");

                        break;
                    case 3:
                        perks.Add(assault5Level4Power);
                        perks.Add(assault5Level4recoil);
                        perks.Add(assault5Level4stability);
                        perks.Add(assault5Level4MaxZoom);
                        perks.Add(assault5Level4ReloadTime);
                        perks.Add(assault5Level4Capacity);
                        perks.Add(assault5Level4Cost);
                        perks.Add("Level 4");

                        break;
                }
                break;
        }


        // Same shared instance that getUpdatesSniper returns.
        return perks;
    }


    /// <summary>
    /// Stat tables, grouped by level first and weapon second: Level1 for sniper1 to sniper5, then
    /// Level2, and so on. All values are text, so arithmetic such as comparing a cost with getCash
    /// needs parsing first. Static initialisers run before any static member of the class is first
    /// used, so declaring these after the methods that read them does not matter.
    /// </summary>
    static string sniper1Level1Power = "20";
    static string sniper1Level1recoil = "5";
    static string sniper1Level1stability = "50"; 
    static string sniper1Level1MaxZoom = "45";
    static string sniper1Level1ReloadTime = "3";
    static string sniper1Level1Capacity = "1";
    /// <summary>
    /// Cost does not always rise between levels of one weapon: sniper1 costs 1150 at both Level1
    /// and Level2.
    /// </summary>
    static string sniper1Level1Cost = "1150";

    static string sniper2Level1Power = "30";
    static string sniper2Level1recoil = "4.75";
    static string sniper2Level1stability = "45";
    static string sniper2Level1MaxZoom = "40";
    static string sniper2Level1ReloadTime = "2.9";
    static string sniper2Level1Capacity = "2";
    static string sniper2Level1Cost = "1250";

    static string sniper3Level1Power = "40";
    static string sniper3Level1recoil = "4.55";
    static string sniper3Level1stability = "42";
    static string sniper3Level1MaxZoom = "40";
    static string sniper3Level1ReloadTime = "2.8";
    static string sniper3Level1Capacity = "2";
    static string sniper3Level1Cost = "1350";

    static string sniper4Level1Power = "50";
    static string sniper4Level1recoil = "4.30";
    static string sniper4Level1stability = "40";
    static string sniper4Level1MaxZoom = "38";
    static string sniper4Level1ReloadTime = "2.7";
    static string sniper4Level1Capacity = "2";
    static string sniper4Level1Cost = "1450";

    static string sniper5Level1Power = "60";
    static string sniper5Level1recoil = "4.20";
    static string sniper5Level1stability = "38";
    static string sniper5Level1MaxZoom = "35";
    static string sniper5Level1ReloadTime = "2.5";
    static string sniper5Level1Capacity = "3";
    /// <summary>
    /// Sniper5 Level1 tops the first level, with the highest power (60) and cost (1550) and a
    /// capacity of 3.
    /// </summary>
    static string sniper5Level1Cost = "1550";


    /// <summary>
    /// Level2 block. Power climbs by 10 from sniper1 (30) to sniper5 (70), one step above each
    /// weapon's Level1 power.
    /// </summary>
    static string sniper1Level2Power = "30";
    static string sniper1Level2recoil = "4.5";
    static string sniper1Level2stability = "45";
    static string sniper1Level2MaxZoom = "40";
    static string sniper1Level2ReloadTime = "2.7";
    static string sniper1Level2Capacity = "2";
    static string sniper1Level2Cost = "1150";

    static string sniper2Level2Power = "40";
    static string sniper2Level2recoil = "4.30";
    static string sniper2Level2stability = "42";
    static string sniper2Level2MaxZoom = "35";
    static string sniper2Level2ReloadTime = "2.5";
    static string sniper2Level2Capacity = "3";
    static string sniper2Level2Cost = "1250";

    static string sniper3Level2Power = "50";
    static string sniper3Level2recoil = "4.20";
    static string sniper3Level2stability = "40"; 
    static string sniper3Level2MaxZoom = "32";
    static string sniper3Level2ReloadTime = "2.3";
    static string sniper3Level2Capacity = "3";
    static string sniper3Level2Cost = "1350";

    static string sniper4Level2Power = "60";
    static string sniper4Level2recoil = "4";
    static string sniper4Level2stability = "38";
    static string sniper4Level2MaxZoom = "30";
    static string sniper4Level2ReloadTime = "2.2";
    static string sniper4Level2Capacity = "3";
    static string sniper4Level2Cost = "1450";

    static string sniper5Level2Power = "70";
    static string sniper5Level2recoil = "3.9";
    static string sniper5Level2stability = "35";
    static string sniper5Level2MaxZoom = "28";
    static string sniper5Level2ReloadTime = "2.0";
    static string sniper5Level2Capacity = "4";
    static string sniper5Level2Cost = "1550";


    static string sniper1Level3Power = "40";
    static string sniper1Level3recoil = "4";
    static string sniper1Level3stability = "40";
    static string sniper1Level3MaxZoom = "30";
    static string sniper1Level3ReloadTime = "2.5";
    static string sniper1Level3Capacity = "3";
    static string sniper1Level3Cost = "1250";

    static string sniper2Level3Power = "50";
    static string sniper2Level3recoil = "3.9";
    static string sniper2Level3stability = "38";
    static string sniper2Level3MaxZoom = "27";
    static string sniper2Level3ReloadTime = "2.2";
    static string sniper2Level3Capacity = "4";
    static string sniper2Level3Cost = "1350";

    static string sniper3Level3Power = "60";
    static string sniper3Level3recoil = "3.75";
    static string sniper3Level3stability = "35.5";
    static string sniper3Level3MaxZoom = "25";
    static string sniper3Level3ReloadTime = "2";
    static string sniper3Level3Capacity = "4";
    static string sniper3Level3Cost = "1450";

    static string sniper4Level3Power = "70";
    static string sniper4Level3recoil = "3.7";
    static string sniper4Level3stability = "33";
    static string sniper4Level3MaxZoom = "20";
    static string sniper4Level3ReloadTime = "1.9";
    static string sniper4Level3Capacity = "5";
    static string sniper4Level3Cost = "1550";

    static string sniper5Level3Power = "80";
    static string sniper5Level3recoil = "3.65";
    static string sniper5Level3stability = "32";
    static string sniper5Level3MaxZoom = "17";
    static string sniper5Level3ReloadTime = "1.8";
    static string sniper5Level3Capacity = "5";
    static string sniper5Level3Cost = "1650";


    /// <summary>
    /// Level4 block, the last level that b = 3 reaches in getUpdatesSniper.
    /// </summary>
    static string sniper1Level4Power = "50";
    static string sniper1Level4recoil = "3.5";
    static string sniper1Level4stability = "35";
    static string sniper1Level4MaxZoom = "30";
    static string sniper1Level4ReloadTime = "2";
    static string sniper1Level4Capacity = "4";
    static string sniper1Level4Cost = "1450";

    static string sniper2Level4Power = "60";
    static string sniper2Level4recoil = "3.2";
    static string sniper2Level4stability = "33";
    static string sniper2Level4MaxZoom = "20";
    static string sniper2Level4ReloadTime = "1.7";
    static string sniper2Level4Capacity = "5";
    static string sniper2Level4Cost = "1550";
    
    static string sniper3Level4Power = "70";
    static string sniper3Level4recoil = "3.0";
    static string sniper3Level4stability = "32";
    static string sniper3Level4MaxZoom = "15";
    static string sniper3Level4ReloadTime = "1.5";
    static string sniper3Level4Capacity = "5";
    static string sniper3Level4Cost = "1650";

    static string sniper4Level4Power = "80";
    static string sniper4Level4recoil = "2.9";
    static string sniper4Level4stability = "30";
    /// <summary>
    /// Max zoom does not fall steadily across weapons here: sniper4 reads 17 after sniper3's 15.
    /// </summary>
    static string sniper4Level4MaxZoom = "17";
    static string sniper4Level4ReloadTime = "1.4";
    static string sniper4Level4Capacity = "5";
    static string sniper4Level4Cost = "1750";

    static string sniper5Level4Power = "90";
    static string sniper5Level4recoil = "2.75";
    static string sniper5Level4stability = "25";
    static string sniper5Level4MaxZoom = "12";
    static string sniper5Level4ReloadTime = "1";
    static string sniper5Level4Capacity = "6";
    /// <summary>
    /// Sniper5 Level4 is the last reachable row, getUpdatesSniper(4, 3), with power 90 and cost
    /// 1850.
    /// </summary>
    static string sniper5Level4Cost = "1850";



    /// <summary>
    /// The assault tables follow the same level-then-weapon grouping and field order as the sniper
    /// ones.
    /// </summary>
    static string assault1Level1Power = "10";
    static string assault1Level1recoil = "3";
    static string assault1Level1stability = "100";
    static string assault1Level1MaxZoom = "";
    static string assault1Level1ReloadTime = "1.5";
    static string assault1Level1Capacity = "15";
    static string assault1Level1Cost = "750";

    static string assault2Level1Power = "20";
    static string assault2Level1recoil = "2.9";
    static string assault2Level1stability = "90";
    static string assault2Level1MaxZoom = "";
    static string assault2Level1ReloadTime = "1.4";
    static string assault2Level1Capacity = "17";
    static string assault2Level1Cost = "750";

    static string assault3Level1Power = "25";
    static string assault3Level1recoil = "2.8";
    static string assault3Level1stability = "90";
    static string assault3Level1MaxZoom = "";
    static string assault3Level1ReloadTime = "1.2";
    static string assault3Level1Capacity = "20";
    static string assault3Level1Cost = "750";

    static string assault4Level1Power = "27";
    static string assault4Level1recoil = "2.7";
    static string assault4Level1stability = "87";
    static string assault4Level1MaxZoom = "";
    static string assault4Level1ReloadTime = "1.1";
    static string assault4Level1Capacity = "22";
    static string assault4Level1Cost = "850";

    static string assault5Level1Power = "30";
    static string assault5Level1recoil = "2.5";
    static string assault5Level1stability = "86";
    static string assault5Level1MaxZoom = "";
    static string assault5Level1ReloadTime = "1";
    static string assault5Level1Capacity = "23";
    static string assault5Level1Cost = "950";


    static string assault1Level2Power = "20";
    static string assault1Level2recoil = "2.5";
    static string assault1Level2stability = "89";
    static string assault1Level2MaxZoom = "";
    static string assault1Level2ReloadTime = "1.3";
    static string assault1Level2Capacity = "20";
    static string assault1Level2Cost = "950";

    static string assault2Level2Power = "25";
    static string assault2Level2recoil = "2.6";
    static string assault2Level2stability = "85";
    static string assault2Level2MaxZoom = "";
    static string assault2Level2ReloadTime = "1";
    static string assault2Level2Capacity = "22";
    static string assault2Level2Cost = "1250";

    static string assault3Level2Power = "27";
    static string assault3Level2recoil = "2.5";
    static string assault3Level2stability = "83";
    static string assault3Level2MaxZoom = "";
    static string assault3Level2ReloadTime = "1";
    static string assault3Level2Capacity = "26";
    static string assault3Level2Cost = "1350";

    static string assault4Level2Power = "30";
    static string assault4Level2recoil = "2.4";
    static string assault4Level2stability = "82";
    static string assault4Level2MaxZoom = "";
    static string assault4Level2ReloadTime = "0.9";
    static string assault4Level2Capacity = "27";
    static string assault4Level2Cost = "1450";

    static string assault5Level2Power = "37";
    static string assault5Level2recoil = "2";
    static string assault5Level2stability = "81";
    static string assault5Level2MaxZoom = "";
    static string assault5Level2ReloadTime = "0.8";
    static string assault5Level2Capacity = "27";
    /// <summary>
    /// This cost, 1350, is below assault4's 1450 at the same level, so cost does not grow with
    /// weapon index in every row.
    /// </summary>
    static string assault5Level2Cost = "1350";


    static string assault1Level3Power = "35";
    static string assault1Level3recoil = "2.3";
    static string assault1Level3stability = "81";
    static string assault1Level3MaxZoom = "";
    static string assault1Level3ReloadTime = "0.9";
    static string assault1Level3Capacity = "27";
    static string assault1Level3Cost = "1150";

    static string assault2Level3Power = "38";
    static string assault2Level3recoil = "2.2";
    static string assault2Level3stability = "76";
    static string assault2Level3MaxZoom = "";
    static string assault2Level3ReloadTime = "0.8";
    static string assault2Level3Capacity = "30";
    static string assault2Level3Cost = "1250";

    static string assault3Level3Power = "39";
    static string assault3Level3recoil = "2";
    static string assault3Level3stability = "75";
    static string assault3Level3MaxZoom = "";
    static string assault3Level3ReloadTime = "0.8";
    static string assault3Level3Capacity = "31";
    static string assault3Level3Cost = "1350";

    static string assault4Level3Power = "40";
    static string assault4Level3recoil = "1.8";
    static string assault4Level3stability = "72";
    static string assault4Level3MaxZoom = "";
    static string assault4Level3ReloadTime = "0.8";
    static string assault4Level3Capacity = "32";
    static string assault4Level3Cost = "1450";

    static string assault5Level3Power = "45";
    static string assault5Level3recoil = "1.9";
    static string assault5Level3stability = "70";
    static string assault5Level3MaxZoom = "";
    static string assault5Level3ReloadTime = "0.7";
    static string assault5Level3Capacity = "36";
    static string assault5Level3Cost = "1550";


    /// <summary>
    /// Level4 block for assault, reached with b = 3.
    /// </summary>
    static string assault1Level4Power = "40";
    static string assault1Level4recoil = "2";
    static string assault1Level4stability = "71";
    static string assault1Level4MaxZoom = "";
    static string assault1Level4ReloadTime = "0.6";
    static string assault1Level4Capacity = "30";
    static string assault1Level4Cost = "1450";

    static string assault2Level4Power = "45";
    static string assault2Level4recoil = "1.8";
    static string assault2Level4stability = "68";
    static string assault2Level4MaxZoom = "";
    static string assault2Level4ReloadTime = "0.59";
    static string assault2Level4Capacity = "33";
    static string assault2Level4Cost = "1550";

    static string assault3Level4Power = "47";
    static string assault3Level4recoil = "1.7";
    static string assault3Level4stability = "66";
    static string assault3Level4MaxZoom = "";
    static string assault3Level4ReloadTime = "0.58";
    static string assault3Level4Capacity = "34";
    static string assault3Level4Cost = "1650";

    static string assault4Level4Power = "50";
    static string assault4Level4recoil = "1.6";
    static string assault4Level4stability = "65";
    static string assault4Level4MaxZoom = "";
    static string assault4Level4ReloadTime = "0.57";
    static string assault4Level4Capacity = "36";
    static string assault4Level4Cost = "1750";

    static string assault5Level4Power = "55";
    static string assault5Level4recoil = "1.5";
    static string assault5Level4stability = "63";
    static string assault5Level4MaxZoom = "";
    static string assault5Level4ReloadTime = "0.5";
    static string assault5Level4Capacity = "40";
    /// <summary>
    /// Assault5 Level4 is the last reachable row, getUpdatesAssault(4, 3), costing 1850.
    /// </summary>
    static string assault5Level4Cost = "1850";

    /// <summary>
    /// Restores starting values: 5000 cash, upgrade level 0 for weapons 0 to 4 in both categories,
    /// and unlock value 0 for indices 1 to 4. Sound, music, the single level counters, the
    /// selection keys, the gun choices and "IndecatorsBC" are not written and keep whatever they
    /// held.
    /// </summary>
    public static void resetPlayerPreff()
    {
        // Replaces rather than adds to the balance, so any earned cash is discarded.
        setCash(5000);
        // Five passes, one per weapon index that getUpdatesSniper accepts, each setting the level
        // key to 0, the first level.
        for(int i = 0; i < 5; i++)
        {
            // SetSniperLevelUpdate writes the same key that SetSniperLevel would, so both
            // per-weapon getters read 0 afterwards.
            SetSniperLevelUpdate(i, 0);
        }
        // Only indices 1 to 4 are written here. "Sniper0" keeps its previous value, which reads as
        // 0 if it was never set.
        setSniperUnlock(1, 0);
        setSniperUnlock(2, 0);
        setSniperUnlock(3, 0);
        setSniperUnlock(4, 0);

        // Same per-weapon level reset for the assault category, indices 0 to 4.
        for (int i = 0; i < 5; i++)
        {
            // Writes "AssaultLevelUpdate0" through "AssaultLevelUpdate4".
            SetAssaultLevelUpdate(i, 0);
        }

        // As with the sniper unlocks, index 0 is left untouched.
        setAssaultUnlock(1, 0);
        setAssaultUnlock(2, 0);
        setAssaultUnlock(3, 0);
        setAssaultUnlock(4, 0);


        // Writes the message at error severity through Unity's log, so it appears as an error in
        // the console.
        Debug.LogError("reset player prefab");
    }

    /// <summary>
    /// Returns 0 when "IndecatorsBC" has never been written; otherwise it returns whatever
    /// setIndecators last stored.
    /// </summary>
    public static int getIndecators()
    {
        return PlayerPrefs.GetInt("IndecatorsBC");
    }
    /// <summary>
    /// Stores the argument unchanged, with no range check.
    /// </summary>
    public static void setIndecators(int check)
    {
        PlayerPrefs.SetInt("IndecatorsBC" ,check);
    }
}
