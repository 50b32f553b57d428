/*
 * Slows game time to a tenth on start, then restores normal speed after WaitForSeconds(4) of
 * scaled time, about forty real seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlowMo : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        StartCoroutine(slowMo());

    }

    IEnumerator slowMo()
    {
        Debug.Log("SlowMo Called");
        Time.timeScale = 0.1f;
        yield return new WaitForSeconds(4.0f);
        Time.timeScale = 1.0f;
    }
}
