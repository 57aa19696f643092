/*
 * Clicking this object shows the optional load object and loads the scene with build index cena
 * asynchronously. For scene 4 it also initializes Unity Ads and shows an ad as soon as one is
 * ready.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class OcaScript : MonoBehaviour {

	public int cena;

	public GameObject load;
	
	public void OnMouseDown () {
		LimpaPage();
	}

	public void LimpaPage () {

		if(load != null){
			load.SetActive(true);
		}
		
		StartCoroutine(LoadLevel());

	}

	IEnumerator LoadLevel()
	{
		if (cena < 0)
			yield return 0;

		if(cena == 4)
		{
			Advertisement.Initialize ("YOUR_GAME_ID", false);   
			StartCoroutine(ShowAd());
		}

		Debug.Log("ManagerGame: Level[" + cena + "] loading level");
		
		AsyncOperation async = Application.LoadLevelAsync(cena);
		
		// Resumes only after the load finishes.
		yield return async;	
		
		Debug.Log("ManagerGame: Level[" + cena + "] loading complete");
	}
	
	IEnumerator ShowAd ()  
	{  
		while (!Advertisement.isReady()) 
			yield return null;   
		Advertisement.Show ();  
	}
}
