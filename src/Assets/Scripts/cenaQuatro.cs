/*
 * At start, re-enables the Controller on the Player-tagged object.
 */
using UnityEngine;

public class cenaQuatro : MonoBehaviour {

	public GameObject player;

	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		player.GetComponent<Controller>().enabled = true;
	}
	
	void Update () {
	
	}
}
