/*
 * When the level menu opens, shows the panel for the current mode, unlocks every level button up
 * to the highest level reached, and selects that level. SelectLevel stores the choice in
 * GameConstants and enables only the chosen button's Animator. GoHunt loads the GamePlay scene,
 * where GameplayManager reads that stored choice.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class LevelSelectController : MonoBehaviour {

    [Header("Level Types")]
    public GameObject SniperSelect;
    public GameObject AssaultSelect;

    [Header("Individual Levels")]
    public GameObject[] SniperLevels;
    public GameObject[] AssaultLevels;

    public Transform LoadingScreen;
	
	
    void OnEnable()
    {
        // Switch ON Sniper Selection Menu
        if (GameConstants.modeSelected == 0)
        {
            // Resets the choice to the highest reached level on every enable, so an earlier pick
            // is not kept.
            GameConstants.setSniperLevelSelected(GameConstants.getSniperLevel());
            
            SniperSelect.SetActive(true);
            if (AssaultSelect.activeSelf) AssaultSelect.SetActive(false);

            // The bound is inclusive: with sniper level 2, buttons 0, 1 and 2 are unlocked, so
            // SniperLevels needs at least getSniperLevel()+1 entries.
            for (int i = 0; i <= GameConstants.getSniperLevel(); i++)
            {
                SniperLevels[i].GetComponent<Image>().enabled = true;
                SniperLevels[i].GetComponent<Button>().interactable = true;
                // The first child of each unlocked button is hidden.
                SniperLevels[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            // SelectLevel already disables these Animators and enables the selected one; the loop
            // and single enable below leave the same state.
            SelectLevel(GameConstants.getSniperLevel());

            // Disable all sniper level aim icons
            for (int i = 0; i <= GameConstants.getSniperLevel(); i++)
            {
                SniperLevels[i].GetComponent<Animator>().enabled = false;
            }

			SniperLevels [GameConstants.getSniperLevelSelected ()].GetComponent<Animator> ().enabled = true;
        }

        // Switch ON Assault Selection Menu
        else if (GameConstants.modeSelected == 1)
        {
            GameConstants.setAssaultLevelSelected(GameConstants.getAssaultLevel());

            AssaultSelect.SetActive(true);
            if (SniperSelect.activeSelf) SniperSelect.SetActive(false);

            for (int i = 0; i <= GameConstants.getAssaultLevel(); i++)
            {
                AssaultLevels[i].GetComponent<Image>().enabled = true;
                AssaultLevels[i].GetComponent<Button>().interactable = true;
                AssaultLevels[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            SelectLevel(GameConstants.getAssaultLevel());

            // Disable all assault level aim icons
            for (int i = 0; i <= GameConstants.getAssaultLevel(); i++)
            {
                AssaultLevels[i].GetComponent<Animator>().enabled = false;
            }

			AssaultLevels [GameConstants.getAssaultLevelSelected ()].GetComponent<Animator> ().enabled = true;
        }
        
    }
	
    // Select Levels
    public void SelectLevel(int i)
    {
        // Written before the mode check, so it is set even when the mode is neither 0 nor 1.
        GameConstants.levelSelected = i;
        if (GameConstants.modeSelected == 0)
        {
            // Store the selected sniper level
            GameConstants.setSniperLevelSelected(i);

            // Disable all sniper level aim icons
            for (int itt = 0; itt <= GameConstants.getSniperLevel(); itt++)
            {
                // Only buttons up to the highest reached level are reset; Animators on locked
                // buttons are left as they were.
                SniperLevels[itt].GetComponent<Animator>().enabled = false;
            }

            // Enable only that selected sniper level aim icons
            SniperLevels[i].GetComponent<Animator>().enabled = true;
            

        }
        else if (GameConstants.modeSelected == 1)
        {
            // Store the selected assault level
            GameConstants.setAssaultLevelSelected(i);

            // Disable all assault level aim icons
            for (int itt = 0; itt <= GameConstants.getAssaultLevel(); itt++)
            {
                AssaultLevels[itt].GetComponent<Animator>().enabled = false;
            }

            // Enable only that selected assault level aim icons
            AssaultLevels[i].GetComponent<Animator>().enabled = true;
        }
    }

    // Load Play Scene
    public void GoHunt()
    {
		// The loading screen is activated before the scene load is requested, so it shows while
		// GamePlay loads.
		LoadingScreen.gameObject.SetActive (true);
        SceneManager.LoadScene("GamePlay");
    }

}
