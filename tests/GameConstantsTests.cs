/*
 * Checks GameConstants' stored values: cash, level progress and selections, chosen guns, unlocks,
 * upgrade tiers and the indicator setting, what resetPlayerPreff puts back, and the fixed
 * per-weapon stat tables. Each test that reads stored values first calls Play.Fresh(), after which
 * the first test finds cash at 0, so no value carries over from another test.
 */
using UnityEngine;
using Xunit;

public class GameConstantsTests
{
    [Fact]
    public void CashIsStoredAsGivenAndChangedByIncrementAndDecrement()
    {
        Play.Fresh();
        Assert.Equal(0, GameConstants.getCash());
        GameConstants.setCash(5000);
        GameConstants.incrementCash(250);
        Assert.Equal(5250, GameConstants.getCash());
        // Decrementing doesn't stop at zero: 5000 + 250 − 5400 = −150.
        GameConstants.DecrementCash(5400);
        Assert.Equal(-150, GameConstants.getCash());
    }

    [Fact]
    public void ProgressSelectionsGunsUnlocksTiersAndIndicatorsKeepTheirOwnKeys()
    {
        Play.Fresh();
        GameConstants.incrementSniperLevel();
        GameConstants.setAssaultLevel(2);
        GameConstants.incrementAssaultLevel();
        GameConstants.setSniperLevelSelected(4);
        GameConstants.setAssaultLevelSelected(5);
        GameConstants.setModeSelected(1);
        GameConstants.setGunSniper(2);
        GameConstants.setGunAssault(3);
        GameConstants.setSniperUnlock(1, 1);
        GameConstants.setAssaultUnlock(2, 1);
        GameConstants.SetSniperLevel(1, 3);
        GameConstants.SetAssaultLevelUpdate(2, 2);
        GameConstants.setIndecators(1);

        // getModeSelected reads 1 while the public modeSelected field stays 0, so the stored mode
        // and the field are kept apart; assault progress is 2 + 1 = 3.
        Assert.Equal(new[] { 1, 3, 4, 5, 1, 0 }, new[] { GameConstants.getSniperLevel(), GameConstants.getAssaultLevel(), GameConstants.getSniperLevelSelected(), GameConstants.getAssaultLevelSelected(), GameConstants.getModeSelected(), GameConstants.modeSelected });
        Assert.Equal(new[] { 2, 3, 1, 0, 1, 0 }, new[] { GameConstants.getGunSniper(), GameConstants.getGunAssault(), GameConstants.getSniperUnlock(1), GameConstants.getSniperUnlock(2), GameConstants.getAssaultUnlock(2), GameConstants.getAssaultUnlock(1) });
        // The Level and LevelUpdate accessors read the same per-weapon value: weapon 1's sniper
        // tier 3 shows through both, and untouched weapon 0 reads 0.
        Assert.Equal(new[] { 3, 3, 2, 2, 0 }, new[] { GameConstants.GetSniperLevelUpdate(1), GameConstants.GetSniperLevel(1), GameConstants.GetAssaultLevelUpdate(2), GameConstants.GetAssaultLevel(2), GameConstants.GetSniperLevel(0) });
        Assert.Equal(1, GameConstants.getIndecators());
    }

    [Fact]
    public void ResetRestoresCashTiersAndUnlocksButNotProgressOrFirstWeapon()
    {
        Play.Fresh();
        GameConstants.setCash(10);
        GameConstants.setSniperLevel(2);
        for (int i = 0; i < 5; i++)
        {
            GameConstants.setSniperUnlock(i, 1);
            GameConstants.setAssaultUnlock(i, 1);
            GameConstants.SetSniperLevelUpdate(i, 3);
            GameConstants.SetAssaultLevelUpdate(i, 3);
        }

        // Before this call every weapon slot from 0 to 4 is unlocked and at tier 3 in both modes.
        GameConstants.resetPlayerPreff();

        // Cash becomes 5000 and sniper progress 2 survives; weapon 0 stays unlocked in both modes
        // (1 + 1 = 2), but its tiers drop to 0 like all the others.
        Assert.Equal(5000, GameConstants.getCash());
        Assert.Equal(2, GameConstants.getSniperLevel());
        Assert.Equal(2, GameConstants.getSniperUnlock(0) + GameConstants.getAssaultUnlock(0));
        for (int i = 1; i < 5; i++)
            Assert.Equal(0, GameConstants.getSniperUnlock(i) + GameConstants.getAssaultUnlock(i) + GameConstants.GetSniperLevelUpdate(i) + GameConstants.GetAssaultLevelUpdate(i));
        Assert.Equal(0, GameConstants.GetSniperLevelUpdate(0) + GameConstants.GetAssaultLevelUpdate(0));
    }

    [Fact]
    public void StatTablesGiveEightEntriesAndNothingForAnUnknownWeaponOrTier()
    {
        // Each entry is eight strings, the last naming the tier one-based, so tier 2 gives "Level
        // 3"; the fourth string may be empty.
        Assert.Equal(new[] { "50", "3.9", "38", "27", "2.2", "4", "1350", "Level 3" }, GameConstants.getUpdatesSniper(1, 2));
        Assert.Equal(new[] { "10", "3", "100", "", "1.5", "15", "750", "Level 1" }, GameConstants.getUpdatesAssault(0, 0));
        for (int weapon = 0; weapon < 5; weapon++)
        {
            for (int tier = 0; tier < 4; tier++)
            {
                Assert.Equal("Level " + (tier + 1), GameConstants.getUpdatesSniper(weapon, tier)[7]);
                Assert.Equal("Level " + (tier + 1), GameConstants.getUpdatesAssault(weapon, tier)[7]);
            }
        }
        // Weapon 5 or tier 4 lies past the five-by-four table and gives an empty array instead of
        // throwing.
        Assert.Empty(GameConstants.getUpdatesSniper(5, 0));
        Assert.Empty(GameConstants.getUpdatesAssault(0, 4));
    }
}
