/*
 * Once every ventila-tagged Spin is rodando, sets the voando trigger on the Player2 Animator and
 * loads scene 3 three seconds later.
 */
using UnityEngine;
using System.Collections;

public class ventilaScript : MonoBehaviour {

	public GameObject[] ventiladores;
	public GameObject player;

	bool ligado;

	void Start () {
		player = GameObject.FindWithTag("Player2");
		ventiladores = GameObject.FindGameObjectsWithTag("ventila");
	}

	/// <summary>
	/// Returns true when no ventila objects exist.
	/// </summary>
	bool Ligado () {
		for (int i = 0; i < ventiladores.Length; i++) {
			if(!ventiladores[i].GetComponent<Spin>().rodando){
				return false;
			}
		}
		return true;
	}
	
	void Update () {
		if(Ligado()){
			player.GetComponent<Animator>().SetTrigger("voando");
			StartCoroutine(CenaTres());
		}
	}

	IEnumerator CenaTres(){
		yield return new WaitForSeconds(3);
		Application.LoadLevel(3);
	}
}
