/*
 * At start, finds the Player-tagged object and disables its Controller, so movement input is
 * ignored.
 */
using UnityEngine;

public class ScenaManager : MonoBehaviour {

	public GameObject player;
	public Despenca despenca;
	public Controller ctrl;

	void Start () {
		player = GameObject.FindWithTag("Player");

		player.GetComponent<Controller>().enabled = false;

	}
	
	void Update () {
	
	}
}
