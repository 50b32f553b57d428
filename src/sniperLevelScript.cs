/*
 * Runs one sniper level. On start it places and activates the player at gameSpawners, then runs
 * two coroutines that each restart themselves: one spawns enemies at random intervals until
 * enemycount have appeared, and one counts LevelTimer down once per second. Each enemy is aimed at
 * the player, handed this script, and given its own on-screen and off-screen indicator copies.
 * levelEnemyHit updates the remaining-count text and calls LevelComplete once every enemy is hit.
 * The timer reaching zero fails the level through GLMS.
 */
using System;
using VacuumShaders.TerrainToMesh;
using Random = UnityEngine.Random;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class sniperLevelScript : MonoBehaviour
{

    public GameObject playersniper;

    public Transform gameSpawners;

    public Transform[] EnemySpawnpoint;
    public Transform[] gorillaEnemy;


    public int enemycount;

    /// <summary>
    /// counter counts enemies spawned so far and stops spawning; counter1 counts enemies hit and
    /// decides completion.
    /// </summary>
    private int counter;
    private int counter1;
    public int LevelTimer = 100;
    public Text timerText;

    public gameLevelManagerScript GLMS;

    public bool WaveEnemySpawnerCheck;

    public bool OnActive;

    public Transform OnscreenImage;
    public Transform OffScreenImage;

    public Transform parentOfIndicators;

    public Camera cameraPPP;

    public Transform controlCanvas;

    public float LevelCompleteCoins;

    public Text LevelEnemyCounterText;

    public int spawnMax = 10;
    public int spawnmin = 5;
     
    /// <summary>
    /// Ensures the non-wave branch shortens its spawn interval only once.
    /// </summary>
    private bool enemystatecheck = true;

    // Use this for initialization
    void Start()
    {

        playersniper.transform.position = gameSpawners.position;
        playersniper.transform.rotation = gameSpawners.rotation;
        playersniper.SetActive(true);
        controlCanvas.gameObject.SetActive(true);
        LevelEnemyCounterText.text = "" + (enemycount - counter);
        
        
        StartCoroutine(EnemySpawnFunction());
        StartCoroutine(GameTimer());
    }

    IEnumerator EnemySpawnFunction()
    {
        if (WaveEnemySpawnerCheck)
        {
            // Integer Random.Range excludes the maximum, so the defaults 5 and 10 give a wait of 5
            // to 9 whole seconds.
            yield return new WaitForSeconds(Random.Range(spawnmin, spawnMax));
            playersniper.SetActive(true);
            if (enemycount > counter)
            {
                // The enemy is created as a child of a random spawn point, and the zero
                // localPosition on the next line puts it exactly on that point.
                GameObject xxx = Instantiate(gorillaEnemy[Random.Range(0, gorillaEnemy.Length)].gameObject, EnemySpawnpoint[Random.Range(0, EnemySpawnpoint.Length)]);
                xxx.transform.localPosition = new Vector3(0, 0, 0);
                xxx.transform.GetComponent<EnemyAIScript>().SetTarget1(playersniper.transform, transform.GetComponent<sniperLevelScript>());
                counter++;
                Transform onscreen = Instantiate(OnscreenImage);
                onscreen.parent = parentOfIndicators.transform;

                Transform offscreen = Instantiate(OffScreenImage);
                offscreen.parent = parentOfIndicators.transform;

                xxx.GetComponent<enemyNaviagtorScript>().setIndicators(onscreen,
                    offscreen, cameraPPP);
                xxx.SetActive(true);
                // Each spawn starts a fresh coroutine for the next one, and the chain ends once
                // counter reaches enemycount.
                StartCoroutine(EnemySpawnFunction());
            }
        }
        else
        {
            // The float cast avoids integer division. With 10 enemies, the third spawn reaches
            // 0.3, and the defaults shift from 5–10 to 1–6, giving waits of 1 to 5 seconds from
            // then on.
            if ((float)counter / enemycount >= .3 && enemystatecheck)
            {
                spawnmin -= 3;
                spawnMax -= 4;
                enemystatecheck = false;
            }
            yield return new WaitForSeconds(Random.Range(spawnmin, spawnMax));
            playersniper.SetActive(true);
            if (enemycount > counter)
            {
                GameObject xxx = Instantiate(gorillaEnemy[Random.Range(0, gorillaEnemy.Length)].gameObject, EnemySpawnpoint[Random.Range(0, EnemySpawnpoint.Length)]);
                xxx.transform.localPosition = new Vector3(0, 0, 0);
                xxx.transform.GetComponent<EnemyAIScript>().SetTarget1(playersniper.transform, transform.GetComponent<sniperLevelScript>());
                counter++;
                Transform onscreen = Instantiate(OnscreenImage);
                onscreen.parent = parentOfIndicators.transform;

                Transform offscreen = Instantiate(OffScreenImage);
                offscreen.parent = parentOfIndicators.transform;

                xxx.GetComponent<enemyNaviagtorScript>().setIndicators(onscreen,
                    offscreen, cameraPPP);
                xxx.SetActive(true);
                StartCoroutine(EnemySpawnFunction());
            }
        }
    }


    public void LevelComplete()
    {
        controlCanvas.gameObject.SetActive(false);
        // Stopping all coroutines halts both the spawn chain and the timer chain, so the timer
        // cannot also report a failure after completion.
        StopAllCoroutines();
        GLMS.LevelCompleteActivator(playersniper.transform, LevelCompleteCoins, enemycount);
    }

    public void LevelFail()
    {
        controlCanvas.gameObject.SetActive(false);
        GLMS.LevelFailActivator();
    }

    public void LevelFailDeactivateController()
    {
        controlCanvas.gameObject.SetActive(false);
    }

    public void levelEnemyHit()
    {
        // counter1 is incremented before the comparison, so the hit that brings it to enemycount
        // completes the level. With 10 enemies, the third hit leaves the text showing 7.
        if ((counter1 += 1) == enemycount)
        {
            LevelComplete();
            controlCanvas.gameObject.SetActive(false);
        }

        LevelEnemyCounterText.text = "" + (enemycount - counter1);
    }

    IEnumerator GameTimer()
    {
        yield return new WaitForSeconds(1);
        // With LevelTimer at 100, the first tick shows 99 and the hundredth shows 0. The check
        // fails the level on the 101st second.
        if (LevelTimer <= 0)
        {
            GLMS.LevelFailActivator();
            controlCanvas.gameObject.SetActive(false);

        }
        else
        {
            timerText.text = "" + (LevelTimer -= 1);
            StartCoroutine(GameTimer());
        }
    }
}
