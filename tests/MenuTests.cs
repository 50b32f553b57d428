/*
 * Drives the menu scene through Play.Menu, Play.Load and Play.Click, which clicks an object by its
 * name, then checks which panels are active, GameConstants.menuSelected, stored PlayerPrefs and
 * the lines that ad, store and application calls print, captured with Play.Output. The first two
 * tests compare a first run, which writes the defaults, with a later run marked by the FirstTime
 * key.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunSavesTheDefaultsAndOpensAssaultLevelOne()
    {
        Play.Fresh();
        Play.Load("MainMenu");

        // A first run writes the defaults: 300 cash, weapon 0 unlocked in both modes, no progress,
        // assault mode, and music and sound at 1, so the label shows assault level one.
        Assert.Equal(300, GameConstants.getCash());
        Assert.Equal(1, GameConstants.getSniperUnlock(0));
        Assert.Equal(1, GameConstants.getAssaultUnlock(0));
        Assert.Equal(0, GameConstants.getGunSniper() + GameConstants.getGunAssault());
        Assert.Equal(0, GameConstants.getSniperLevel() + GameConstants.getAssaultLevel());
        Assert.Equal(1, GameConstants.modeSelected);
        Assert.Equal(1f, PlayerPrefs.GetFloat("game Music"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("game Sound"));
        Assert.Equal("Assault Level: 1", Play.Text("LevelLabel"));
    }

    [Fact]
    public void LaterRunShowsCashAndTheAdsPanelUnlessAdsWereRemoved()
    {
        Play.Fresh();
        // FirstTime set to 1 marks a later run, so the 750 set here is the cash the menu shows.
        PlayerPrefs.SetInt("FirstTime", 1);
        GameConstants.setCash(750);
        string output = Play.Output(() => Play.Load("MainMenu"));

        Assert.Equal("750", Play.Text("Cash"));
        Assert.False(Play.Shown("LoadingScreen"));
        Assert.True(Play.Shown("InAppAds"));
        Assert.Contains("Ads: banner hidden", output);
        Assert.Contains("Ads: big banner hidden", output);

        // With the remove-ads key set, reloading the menu leaves the ads panel hidden.
        PlayerPrefs.SetInt(AdsPlugin._RemoveAdPrefs, 1);
        Play.Load("MainMenu");
        Assert.False(Play.Shown("InAppAds"));
    }

    [Fact]
    public void EachMenuButtonOpensItsPanelAndItsBackButtonCloses()
    {
        Play.Menu();
        // Each tuple holds the main button, the panel it opens, that panel's own back button and
        // the menuSelected name it sets; the Store button hides with the main panel while a panel
        // is open.
        foreach (var (button, panel, back, selected) in new[] { ("Play", "ModeMenu", "ModeBack", "Mode"), ("Weapons", "WeaponsMenu", "WeaponsBack", "Weapons"), ("Upgrades", "UpgradesMenu", "UpgradesBack", "Upgrades"), ("Store", "StoreMenu", "StoreBack", "Store") })
        {
            Play.Click(button);
            Assert.True(Play.Shown(panel));
            Assert.False(Play.Shown("MainPanel"));
            Assert.False(Play.Shown("Store"));
            Assert.Equal(selected, GameConstants.menuSelected);

            Play.Click(back);
            Assert.False(Play.Shown(panel));
            Assert.True(Play.Shown("MainPanel"));
            Assert.True(Play.Shown("Store"));
        }
    }

    [Fact]
    public void BackClosesThePanelThatMenuSelectedNamesAndIgnoresAnUnknownOne()
    {
        Play.Menu();
        foreach (var (button, panel) in new[] { ("Play", "ModeMenu"), ("Weapons", "WeaponsMenu"), ("Upgrades", "UpgradesMenu"), ("Store", "StoreMenu") })
        {
            Play.Click(button);
            // The shared Back button closes whichever panel menuSelected names.
            Play.Click("Back");
            Assert.False(Play.Shown(panel));
            Assert.True(Play.Shown("MainPanel"));
        }

        Play.Click("Play");
        Play.Click("Sniper");
        // From the levels menu, where menuSelected is "Level", Back returns to the mode menu and
        // sets menuSelected back to "Mode".
        Play.Click("Back");
        Assert.False(Play.Shown("LevelsMenu"));
        Assert.True(Play.Shown("ModeMenu"));
        Assert.Equal("Mode", GameConstants.menuSelected);

        // A name that Back doesn't know leaves every panel as it was.
        GameConstants.menuSelected = "Settings";
        Play.Click("Back");
        Assert.True(Play.Shown("ModeMenu"));
        Assert.False(Play.Shown("MainPanel"));
    }

    [Fact]
    public void ChoosingAModeOpensItsLevelsWithAnInterstitial()
    {
        Play.Menu();
        Play.Click("Play");
        string output = Play.Output(() => Play.Click("Sniper"));
        Assert.Equal(0, GameConstants.modeSelected);
        Assert.Equal("Level", GameConstants.menuSelected);
        Assert.False(Play.Shown("ModeMenu"));
        Assert.True(Play.Shown("SniperSelect"));
        // The interstitial is requested and shown with the selection ad unit as soon as a mode is
        // picked.
        Assert.Contains("interstitial " + MediationSettings.interOnSelectionAdUnitId + " requested", output);
        Assert.Contains("interstitial " + MediationSettings.interOnSelectionAdUnitId + " shown", output);

        Play.Click("LevelsBack");
        Play.Click("Assault");
        Assert.Equal(1, GameConstants.modeSelected);
        Assert.True(Play.Shown("AssaultSelect"));
        Assert.False(Play.Shown("SniperSelect"));
    }

    [Fact]
    public void LevelSelectHuntsTheHighestOpenLevel()
    {
        Play.Menu();
        Play.Click("Play");
        Play.Click("Assault");
        // With no progress, only the first assault level button can be clicked.
        Assert.True(Play.Get<Button>("AssaultLevel1").interactable);
        Assert.False(Play.Get<Button>("AssaultLevel2").interactable);

        Play.Click("Hunt");
        // Hunt opens the highest open level behind the loading screen, and a tenth of a second
        // later the gameplay label shows it.
        Assert.True(Play.Shown("LoadingScreen"));
        Engine.Run(0.1f);
        Assert.Equal("Assault Level: 1", Play.Text("LevelLabel"));
    }

    [Fact]
    public void LevelSelectOpensLevelsUpToTheProgressAndLockedOnesIgnoreClicks()
    {
        Play.Menu();
        GameConstants.setSniperLevel(1);
        Play.Click("Play");
        Play.Click("Sniper");

        GameObject[] levels = { GameObject.Find("SniperLevel1"), GameObject.Find("SniperLevel2"), GameObject.Find("SniperLevel3") };
        // With sniper progress 1, indexes 0 and 1 are open and index 2 is locked, with its image
        // and button off and its first child active; only the selected level, index 1, animates.
        Assert.Equal(new[] { true, true, false }, levels.Select(l => l.GetComponent<Image>().enabled));
        Assert.Equal(new[] { true, true, false }, levels.Select(l => l.GetComponent<Button>().interactable));
        Assert.Equal(new[] { false, false, true }, levels.Select(l => l.transform.GetChild(0).gameObject.activeSelf));
        Assert.Equal(new[] { false, true, false }, levels.Select(l => l.GetComponent<Animator>().enabled));
        Assert.Equal(1, GameConstants.getSniperLevelSelected());

        Play.Click("SniperLevel1");
        Assert.Equal(0, GameConstants.getSniperLevelSelected());
        Assert.Equal(new[] { true, false, false }, levels.Select(l => l.GetComponent<Animator>().enabled));

        // A locked level ignores the click: the selection stays 0 and its animator stays off.
        Play.Click("SniperLevel3");
        Assert.Equal(0, GameConstants.getSniperLevelSelected());
        Assert.False(levels[2].GetComponent<Animator>().enabled);
    }

    [Fact]
    public void RewardedVideoAddsCashToTheMenuThatAskedForIt()
    {
        Play.Menu();
        Play.Click("FreeCoins");
        // One rewarded video adds 200 to the cash and to its label.
        Assert.Equal(200, GameConstants.getCash());
        Assert.Equal("200", Play.Text("Cash"));

        AdsPlugin.Instance.requestRewardedVideo(MediationSettings.rewardedAdUnitId);
        Play.Load("GamePlay");
        // A video requested from the menu but shown after GamePlay loads pays nothing, so cash
        // stays at 200.
        AdsPlugin.Instance.showRewardedVideo();
        Assert.Equal(200, GameConstants.getCash());
    }

    [Fact]
    public void EachPurchaseGivesItsProductAndAnUnknownOneNothing()
    {
        Play.Menu();
        Play.Click("Store");
        // The product ids as the store reports them, read from the results' own cases.
        string[] ids = System.Text.RegularExpressions.Regex.Matches(System.IO.File.ReadAllText(System.AppContext.BaseDirectory + "../../../../src/InAppResults.cs"), "case \"([^\"]+)\"").Select(m => m.Groups[1].Value).ToArray();
        void Buy(string id) => InAppResults.Instance.onSuccess(new PurchaseEventArgs(id));

        // The first case sets RemoveAds to 1 and hides the RemoveAds object; the second hides
        // RemoveAds_.
        Buy(ids[0]);
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.False(Play.Shown("RemoveAds"));
        Buy(ids[1]);
        Assert.False(Play.Shown("RemoveAds_"));

        PlayerPrefs.SetInt("RemoveAds", 0);
        // Each Single fails the test unless exactly one case id has that ending.
        Buy(ids.Single(id => id.EndsWith(".removeads")));
        Assert.Equal(1, PlayerPrefs.GetInt(AdsPlugin._RemoveAdPrefs));
        Buy(ids.Single(id => id.EndsWith(".unlimitedhealth")));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerHealthCheck"));
        Buy(ids.Single(id => id.EndsWith(".unlimitedbullets")));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerBulletCheck"));
        Buy(ids.Single(id => id.EndsWith(".unlockallguns")));
        // Unlocking all guns opens indexes 0 to 4 in both modes, 1 + 1 = 2 each.
        Assert.All(Enumerable.Range(0, 5), i => Assert.Equal(2, GameConstants.getSniperUnlock(i) + GameConstants.getAssaultUnlock(i)));
        Buy(ids.Single(id => id.EndsWith(".coins")));
        Assert.Equal("10000", Play.Text("Cash"));

        // An id with no case leaves the 10000 cash untouched.
        Buy("com.example.unknown");
        Assert.Equal(10000, GameConstants.getCash());
    }

    [Fact]
    public void MusicAndSoundButtonsStoreTheirSettingAndSetTheSources()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("FirstTime", 1);
        PlayerPrefs.SetFloat("game Music", 0.5f);
        Play.Load("MainMenu");
        Assert.Equal(0.5f, Play.Get<AudioSource>("Music").volume);
        // Music was stored at 0.5 while the sound key is unset on this later run, and its source
        // reads 0.
        Assert.Equal(0f, Play.Get<AudioSource>("Sound").volume);

        // Each button writes 0 or 1 to its pref, to its source's volume and to what GameConstants'
        // getter returns.
        Play.Click("MusicOff");
        Play.Click("SoundOn");
        Assert.Equal(0f, PlayerPrefs.GetFloat("game Music"));
        Assert.Equal(0f, Play.Get<AudioSource>("Music").volume);
        Assert.Equal(0, GameConstants.getMusic());
        Assert.Equal(1f, PlayerPrefs.GetFloat("game Sound"));
        Assert.Equal(1f, Play.Get<AudioSource>("Sound").volume);
        Assert.Equal(1, GameConstants.getSound());

        Play.Click("MusicOn");
        Play.Click("SoundOff");
        Assert.Equal(1f, Play.Get<AudioSource>("Music").volume);
        Assert.Equal(1, GameConstants.getMusic());
        Assert.Equal(0f, Play.Get<AudioSource>("Sound").volume);
        Assert.Equal(0, GameConstants.getSound());
    }

    [Fact]
    public void LikeAndMoreOpenTheStorePagesAndExitQuits()
    {
        Play.Menu();
        // Each button is checked by the line its call prints, so no browser opens and nothing
        // quits.
        Assert.Contains("OpenURL: the browser would open https://play.google.com/store/apps/details?id=", Play.Output(() => Play.Click("Like")));
        Assert.Contains("OpenURL: the browser would open https://play.google.com/store/apps/developer?id=", Play.Output(() => Play.Click("More")));
        Assert.Contains("Application.Quit", Play.Output(() => Play.Click("Exit")));
    }

    [Fact]
    public void HouseAdsComeEveryTenSecondsInTurnUntilThePanelIsDisabled()
    {
        Play.Menu();
        // HouseAd1 shows at once and is gone before 9 s; HouseAd2 is up by 10 s, HouseAd3 by 20 s,
        // and at 30 s the turn wraps back to HouseAd1.
        Assert.True(Play.Shown("HouseAd1(Clone)"));
        Engine.Run(9f);
        Assert.False(Play.Shown("HouseAd1(Clone)"));
        Engine.Run(1f);
        Assert.True(Play.Shown("HouseAd2(Clone)"));
        Engine.Run(10f);
        Assert.True(Play.Shown("HouseAd3(Clone)"));
        Engine.Run(10f);
        Assert.True(Play.Shown("HouseAd1(Clone)"));

        Transform panel = GameObject.Find("InAppAds").transform;
        // Disabling the panel ends its coroutines, since an inactive object's coroutines end, so
        // no new ad arrives in the next 20 s.
        panel.gameObject.SetActive(false);
        Engine.Run(20f);
        // Only the three ads it copies are left.
        Assert.Equal(3, panel.childCount);
    }
}
