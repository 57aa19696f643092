/*
 * Sets encaixou and snaps onto furo's position when furo's trigger enters.
 */
using UnityEngine;

public class EncaixaShape : MonoBehaviour {

	public GameObject furo;

	public bool encaixou;

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject == furo){
			encaixou = true;
			transform.position = furo.transform.position;
		}
	}
}
