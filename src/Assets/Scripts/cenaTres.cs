/*
 * At start, disables the player's Despenca, makes its body dynamic and fires caindoArvore; every
 * frame after that it sets the cena3 animation flag.
 */
using UnityEngine;

public class cenaTres : MonoBehaviour {

	public GameObject player;
	private Animator anim;
	public Collider2D[] col;

	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		player.GetComponent<Despenca>().enabled = false;
		player.GetComponent<Rigidbody2D>().isKinematic = false;
		anim = player.GetComponent<Animator>();


		anim.SetTrigger("caindoArvore");
	}
	
	void Update () {
		anim.SetBool("cena3", true);
	}


}
