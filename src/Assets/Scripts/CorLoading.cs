using UnityEngine;

public class CorLoading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Blue is doubled to span 0 to 1, while red and green stay below 0.5.
		Color c = new Color(Random.Range(0.0f,0.5f), Random.Range(0.0f,0.5f), (Random.Range(0.0f,0.5f)*2));
		GetComponent<SpriteRenderer> ().color = c;

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space)){
			Debug.Log(GetComponent<SpriteRenderer> ().color);
		}
	}
}
