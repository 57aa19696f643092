/*
 * Clicking makes the Rigidbody2D dynamic, plays the falling sound and removes this component, so
 * the click acts only once.
 */
using UnityEngine;

public class DespencaFigurantes : MonoBehaviour {

	public AudioClip caindo;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void OnMouseDown () {
		GetComponent<Rigidbody2D>().isKinematic =  false;

		AudioSource.PlayClipAtPoint(caindo, transform.position);

		Destroy(this);
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.tag == "ground"){
			GetComponent<Rigidbody2D>().isKinematic =  true;
			gameObject.layer = 0;
		}
	}
}
