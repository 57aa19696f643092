/*
 * Every ten seconds of summed frame time, spawns a copy of the bolha prefab at this object's
 * position and rotation with the nasce sound; twenty seconds later it plays morre and destroys
 * that copy.
 */
using UnityEngine;
using System.Collections;

public class BolhaNasce : MonoBehaviour {

	private float tempo;
	private float tempoLimite;

	public GameObject bolha;

	public AudioClip nasce;
	public AudioClip morre;

	void Start () {
	
		tempoLimite = 10.0f;
	}
	
	void Update () {
	
		tempo = tempo +  Time.deltaTime;

		Debug.Log (tempo);
		if(tempo > tempoLimite){
			StartCoroutine (Bolha());
			tempo=0;
		}

	}

	IEnumerator Bolha(){
		AudioSource.PlayClipAtPoint(nasce, transform.position);
		GameObject novaBolha = Instantiate(bolha, transform.position, transform.rotation) as GameObject;
		yield return new WaitForSeconds(20);
		AudioSource.PlayClipAtPoint(morre, transform.position);
		Destroy(novaBolha);
	}
}
