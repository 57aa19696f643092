/*
 * While rodando is set, turns the object about the back axis by speed degrees per second; clicking
 * toggles rodando and plays a sound.
 */
using UnityEngine;

public class Spin : MonoBehaviour {

	public float speed = 10;

	public bool rodando;

	public AudioClip ventilaSound;

	void Update () {
		if(rodando){
			Ventilador ();
		}
	}

	public void Ventilador () {
		transform.Rotate(Vector3.back, speed * Time.deltaTime);
	}

	public void OnMouseDown () {
		rodando = !rodando;

		AudioSource.PlayClipAtPoint (ventilaSound, transform.position);
	}

	public void Rodando () {
		rodando = true;
	}
	
}
