/*
 * Handles the player's fall: clicking makes the body dynamic and fires caindoArvore. Touching
 * ground-tagged colliders freezes it and moves it to layer 0, and entering or leaving molhaPe
 * triggers plays the molha clip. Public methods jump with a 300-unit upward force while swapping
 * the active collider, play the olho sound, or enable Controller.
 */
using UnityEngine;

public class Despenca : MonoBehaviour {

	private Rigidbody2D rb;
	private Animator animaTriang;
	public Collider2D[] col;

	public AudioClip olho;
	public AudioClip molha;
	public AudioClip encostaChao;

	void Start () {
		rb = GetComponent<Rigidbody2D> ();
		animaTriang = GetComponent<Animator> ();
		
	}

	public void OnMouseDown () {
		GetComponent<Rigidbody2D>().isKinematic =  false;
		animaTriang.SetTrigger ("caindoArvore");
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.tag == "ground"){
			print ("enconstou");
			GetComponent<Rigidbody2D>().isKinematic =  true;
			gameObject.layer = 0;
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "molhaPe"){
			AudioSource.PlayClipAtPoint(molha, transform.position);
		}
	}

	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject.tag == "molhaPe"){
			AudioSource.PlayClipAtPoint(molha, transform.position);
		}
	}

	public void Pula () {
			rb.AddForce(new Vector2(0, 300));
			// Needs at least two colliders in col: the first is turned off and the second turned
			// on.
			col [0].enabled = false;
			col [1].enabled = true;
	}

	public void Som1(){
		AudioSource.PlayClipAtPoint (olho, transform.position);
	}

	public void AtivaControlador(){
		GetComponent<Controller>().enabled = true;
	}
}
