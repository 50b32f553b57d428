/*
 * When the gameplay scene starts, turns on the container for the selected mode and the object for
 * the selected level, using the static selection state in GameConstants, and shows a level label.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class GameplayManager : MonoBehaviour {

	[Header("Text")]
	public Text LevelText;
	
	
	[Header("Levels")]
	public GameObject[] LevelTypes;
	
	public GameObject[] SniperLevels;
	public GameObject[] AssaultLevels;

	// Use this for initialization
	void Start () {

        // Index 0 is the sniper container and index 1 the assault container, matching the mode
        // checks below.
        LevelTypes[GameConstants.modeSelected].SetActive(true);


        if (GameConstants.modeSelected == 0)
        {
            SniperLevels[GameConstants.getSniperLevelSelected()].SetActive(true);
            // The stored index is zero-based, so the label adds one: sniper level 0 shows "Sniper
            // Level: 1".
            LevelText.text = "Sniper Level: " + (GameConstants.getSniperLevelSelected() + 1);
        }
        else if (GameConstants.modeSelected == 1)
        {
            AssaultLevels[GameConstants.getAssaultLevelSelected()].SetActive(true);
            LevelText.text = "Assault Level: " + (GameConstants.getAssaultLevelSelected() + 1);
        }

    }	
	
}
