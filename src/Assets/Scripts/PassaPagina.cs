/*
 * Plays a sound at this object and loads scene cena synchronously.
 */
using UnityEngine;

public class PassaPagina : MonoBehaviour {

	public int cena;

	public AudioClip passaCena;

	public void PassaCena(){
		AudioSource.PlayClipAtPoint (passaCena, transform.position);
		Application.LoadLevel (cena);
	}
}
