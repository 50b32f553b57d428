/*
 * On Start, shows the objective menu and types ObjectiveTextString into ObjectiveText one
 * character at a time, then places and activates the player. SkipEverything clears
 * ObjectiveFinish, which ends the typing loop at its next tick so the game starts early.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level1ManagerScript : MonoBehaviour
{
    public Transform player;                                       // Reference to the player's transform.
	public Transform Gorilla;
    public Transform playerspawnpoint;
    public Transform[] enemyspawnpoints;
    public Transform ObjectiveMenu;
    public Text ObjectiveText;
    public string ObjectiveTextString = string.Empty;
    public bool ObjectiveFinish = true;
    public AudioSource GameSounds;
    public AudioClip clickSound;
    public Transform extracamera;


    public void ActivateObjectiveScene()
    {
        ObjectiveMenu.gameObject.SetActive(true);
        ObjectiveFinish = true;
        StartCoroutine(AlertText(ObjectiveTextString));
    }

    public void SkipEverything()
    {
        ObjectiveFinish = false;
    }

    void Start()
    {
        ActivateObjectiveScene();
    }

    /// <summary>
    /// Timing: a 2 second delay, then 0.09 seconds per character. A 20-character text starts the
    /// game after 2 + 20 × 0.09 = 3.8 seconds.
    /// </summary>
    IEnumerator AlertText(string dialog)
    {

        yield return new WaitForSeconds(2f);
        // i advances only when a character is written, so each tick adds exactly one character or
        // ends the loop.
        for (var i = 0; i < dialog.Length;)
        {
            yield return new WaitForSeconds(0.09f);
            if (ObjectiveFinish == true)
            {
                // Characters are appended to whatever text the field already holds.
                ObjectiveText.text = ObjectiveText.text + dialog[i++];
                GameSounds.PlayOneShot(clickSound);
            }
            else
                break;
        }
        // Runs both after the full text is typed and after a skip.
        StartGame();
    }

    public void StartGame()
    {
        // The player is moved to the spawn point before it is activated, so it first appears
        // there.
        player.position = playerspawnpoint.position;
        player.rotation = playerspawnpoint.rotation;
        player.gameObject.SetActive(true);
        extracamera.gameObject.SetActive(false);
    }
}
