/*
 * Cycles through the Ads prefabs under ParentOfAds, showing one copy every 10 seconds and
 * destroying each after 9 seconds. OnEnable shows the first one and starts the loop. Each AdsCall
 * run shows the next ad and restarts itself. OnDisable clears CallCheck so the next pending run
 * stops the chain.
 */
using UnityEngine;
using System.Collections;

public class InGameAdsScript : MonoBehaviour
{
	public Transform ParentOfAds;
	public Transform[] Ads;
	int counter;
	bool CallCheck;

	void OnEnable()
	{
		CallCheck = true;
		counter = 0;
		// This check skips everything when Ads is empty.
		if (counter < Ads.Length)
		{
			GameObject go = Instantiate(Ads[counter].gameObject) as GameObject;
			go.transform.parent = ParentOfAds;
			go.transform.localPosition = new Vector3(425f, 7f, 0f);
			go.transform.localScale = new Vector3(1f, 1f, 1f);
			go.gameObject.SetActive(true);
			counter++;
			Destroy(go, 9f);
			StartCoroutine(AdsCall());
		}
	}

	void OnDisable()
	{
		CallCheck = false;
	}

	IEnumerator AdsCall()
	{
		// Wraps the index: with three ads the order is 0, 1, 2, 0, 1, and so on.
		if (counter >= Ads.Length)
		{
			counter = 0;
		}
		yield return new WaitForSeconds(10.0f);
		// A pending run that wakes after OnDisable spawns nothing and does not reschedule.
		if (CallCheck)
		{
			GameObject go = Instantiate(Ads[counter].gameObject) as GameObject;
			go.transform.parent = ParentOfAds;
			go.transform.localPosition = new Vector3(425f, 7f, 0f);
			go.transform.localScale = new Vector3(1f, 1f, 1f);
			counter++;
			go.gameObject.SetActive(true);
			Destroy(go, 9f);
			StartCoroutine(AdsCall());
		}
	}
}
