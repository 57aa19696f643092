/*
 * At start, initializes Unity Ads and checks each frame until an ad is ready, then shows it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class SimpleAds : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Advertisement.Initialize ("YOUR_GAME_ID", false);   
		StartCoroutine(ShowAd());

	}
	
	IEnumerator ShowAd ()  
	{  
		while (!Advertisement.isReady()) 
			yield return null;   
		Advertisement.Show ();  
	}
}
