using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows how a level ended. The first result stands: after a fail the level timer keeps running,
/// and a kill can still come.
/// </summary>
public class gameLevelManagerScript : MonoBehaviour
{
    [Header("Panels")]
    public GameObject LevelCompletePanel;
    public GameObject LevelFailPanel;

    [Header("Text")]
    public Text LevelCoinsText;
    public Text LevelEnemiesText;

    // Its level lists tell whether a next level exists
    public GameplayManager gameplayManager;

    private bool levelEnded;

    public void LevelCompleteActivator(Transform player, float coins, int enemies)
    {
        if (levelEnded)
            return;
        levelEnded = true;

        LevelCompletePanel.SetActive(true);
        LevelCoinsText.text = "" + coins;
        LevelEnemiesText.text = "" + enemies;
        GameConstants.incrementCash((int)coins);

        // Opens the next level only when the highest level reached was played, up to the last one
        if (GameConstants.modeSelected == 0)
        {
            if (GameConstants.getSniperLevelSelected() == GameConstants.getSniperLevel() && GameConstants.getSniperLevel() < gameplayManager.SniperLevels.Length - 1)
                GameConstants.incrementSniperLevel();
        }
        else if (GameConstants.modeSelected == 1)
        {
            if (GameConstants.getAssaultLevelSelected() == GameConstants.getAssaultLevel() && GameConstants.getAssaultLevel() < gameplayManager.AssaultLevels.Length - 1)
                GameConstants.incrementAssaultLevel();
        }
    }

    public void LevelFailActivator()
    {
        if (levelEnded)
            return;
        levelEnded = true;

        LevelFailPanel.SetActive(true);
    }
}
