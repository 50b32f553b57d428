/*
 * Places the player at the spawn transform, shows the controls and starts two coroutines that
 * restart themselves. One spawns up to enemycount random enemies at random spawn points, each with
 * its own on-screen and off-screen indicator arrow. The other counts LevelTimer down once per
 * second. Each kill goes through levelEnemyHit, which updates the remaining-enemy text and calls
 * LevelComplete once hits reach enemycount. LevelComplete stops every coroutine and passes the
 * player transform, coin reward and enemy count to the level manager. An expired timer calls the
 * manager's fail activator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class assaultLevelPlayerScript : MonoBehaviour
{
    public GameObject playerassault;
    public Transform gameSpawners;
    public Transform[] EnemySpawnpoint;
    public  Transform[] gorillaEnemy;
    public int enemycount;
    private int counter=0;
    private int counter1 = 0;
    public Text timerText ;
    public int LevelTimer = 100;
    public gameLevelManagerScript GLMS;
    public bool WaveEnemySpawnerCheck;
    public bool OnActive;
    public int spawnMax = 10;
    public int spawnmin = 5;
    private bool enemystatecheck=true;
    public Transform OnscreenImage;//Enemy Object green arrow;
    public Transform OffScreenImage;//Enemy Object red arrow;
    public Transform parentOfIndicators;
    public Camera cameraPPP;//playercamera
    public Transform controlCanvas;
    public Text LevelEnemyCounterText;

    public float LevelCompleteCoins;

    // Use this for initialization
    void Start()
    {
        playerassault.transform.position = gameSpawners.position;
        playerassault.transform.rotation = gameSpawners.rotation;
        playerassault.SetActive(true);
        controlCanvas.gameObject.SetActive(true);
        StartCoroutine(EnemySpawnFunction());
        StartCoroutine(GameTimer());
        LevelEnemyCounterText.text = "" + (enemycount - counter1);
    }


    IEnumerator EnemySpawnFunction()
    {

            if (WaveEnemySpawnerCheck == true)
            {
                // Random.Range with ints excludes the maximum, so bounds of 5 and 10 give a
                // whole-second wait of 5 to 9 seconds.
                yield return new WaitForSeconds(Random.Range(spawnmin, spawnMax));
                playerassault.SetActive(true);
               
            // Once counter reaches enemycount, the coroutine ends without restarting, so spawning
            // stops.
            if (enemycount > counter)
                {
                    // The enemy is created as a child of the spawn point; zeroing localPosition
                    // puts it exactly on that point.
                    GameObject tempEnemy = (GameObject)Instantiate(gorillaEnemy[Random.Range(0, gorillaEnemy.Length)].gameObject, EnemySpawnpoint[Random.Range(0, EnemySpawnpoint.Length)]);
                    tempEnemy.transform.localPosition = new Vector3(0,0,0);
                    // Hands the enemy the player to target and this script, so the enemy can
                    // report back to it.
                    tempEnemy.transform.GetComponent<EnemyAiAssaultScript>().SetTarget1(playerassault.transform, transform.GetComponent<assaultLevelPlayerScript>());
                counter++;
                // Each enemy gets a fresh pair of arrows grouped under parentOfIndicators.
                Transform OnScreenGob= Instantiate(OnscreenImage);
                OnScreenGob.parent = parentOfIndicators.transform;
                Transform OffScreenGob = Instantiate(OffScreenImage);
                OffScreenGob.parent = parentOfIndicators.transform;
                    tempEnemy.GetComponent<enemyNaviagtorScript>().setIndicators(OnScreenGob,OffScreenGob, cameraPPP);
                    tempEnemy.SetActive(true);
                // The next spawn comes from a new coroutine rather than a loop, and each run
                // spawns at most one enemy.
                StartCoroutine(EnemySpawnFunction());
                }
            }
        
            else
            {
            // Outside wave mode, once 30% have spawned (3 of 10), both bounds drop by one, 5–10
            // becoming 4–9; the flag limits this to a single reduction.
            if (((float)counter / enemycount) >= 0.3 && enemystatecheck==true)
            {
                spawnmin--;
                spawnMax--;
                enemystatecheck = false;
            }
            yield return new WaitForSeconds(Random.Range(spawnmin, spawnMax));
            playerassault.SetActive(true);

            if (enemycount > counter)
                {
                    GameObject tempEnemy = (GameObject)Instantiate(gorillaEnemy[Random.Range(0, gorillaEnemy.Length)].gameObject, EnemySpawnpoint[Random.Range(0, EnemySpawnpoint.Length)]);
                    tempEnemy.transform.localPosition = new Vector3(0, 0, 0);
                    tempEnemy.transform.GetComponent<EnemyAiAssaultScript>().SetTarget1(playerassault.transform, transform.GetComponent<assaultLevelPlayerScript>());
                counter++;
                Transform OnScreenGob = Instantiate(OnscreenImage);
                OnScreenGob.parent = parentOfIndicators.transform;
                Transform OffScreenGob = Instantiate(OffScreenImage);
                OffScreenGob.parent = parentOfIndicators.transform;
                tempEnemy.GetComponent<enemyNaviagtorScript>().setIndicators(OnScreenGob, OffScreenGob, cameraPPP);
                tempEnemy.SetActive(true);
                StartCoroutine(EnemySpawnFunction());
                }
            }

        
    }
    public void LevelComplete()
    {
        controlCanvas.gameObject.SetActive(false);
        // Halts spawning and the timer, so the timer cannot trigger a failure after completion.
        StopAllCoroutines();
        GLMS.LevelCompleteActivator((playerassault.transform), LevelCompleteCoins,enemycount);
    }
    public void LevelFail()
    {
        controlCanvas.gameObject.SetActive(false);
        GLMS.LevelFailActivator();
    }
    /// <summary>
    /// Only hides the controls; the manager is not told.
    /// </summary>
    public void LevelFailDeactivateController()
    {
        controlCanvas.gameObject.SetActive(false);
    }

    public void levelEnemyHit()
    {
        
        // Pre-increment compares the new total: with enemycount 10, the tenth hit completes the
        // level and the text shows 0.
        if((++counter1)==enemycount)
        {
            LevelComplete();
            controlCanvas.gameObject.SetActive(false);
        }
        LevelEnemyCounterText.text = "" + (enemycount - counter1);
    }

    IEnumerator GameTimer()
    {
        yield return new WaitForSeconds(1);

        // With LevelTimer 100, the text counts 99 down to 0, and the failure fires on the 101st
        // tick.
        if (LevelTimer <= 0)
        {
            GLMS.LevelFailActivator();
            controlCanvas.gameObject.SetActive(false);
        }
        else
        {
            timerText.text = "" + --LevelTimer;
            StartCoroutine(GameTimer());
        }
    }
}
