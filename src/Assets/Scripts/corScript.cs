/*
 * Picks random red, green and blue values once, then reapplies them to the SpriteRenderer every
 * frame, so later changes to the fields take effect.
 */
using UnityEngine;

public class corScript : MonoBehaviour {

	public float red;
	public float green;
	public float blue;

	void Start () {
		red = Random.Range(0f, 1f);
		green = Random.Range(0f, 1f);
		blue = Random.Range(0f , 1f);

	}

	// Update is called once per frame
	void Update () {

		Color c = new Color (red, green, blue);
		GetComponent<SpriteRenderer> ().color = c;

	}
}
