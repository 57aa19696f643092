/*
 * Collects the Player-tagged objects at start; once every one of them has EncaixaShape.encaixou
 * set, it waits two seconds and reloads the current scene.
 */
using UnityEngine;
using System.Collections;

public class FuroScript : MonoBehaviour {

	public GameObject[] shapes;

	bool ligado;

	void Start () {
		shapes = GameObject.FindGameObjectsWithTag("Player");
	}

	/// <summary>
	/// Returns true for an empty array.
	/// </summary>
	bool Ligado () {
		for (int i = 0; i < shapes.Length; i++) {
			if(!(shapes[i].GetComponent<EncaixaShape>().encaixou)){
				return false;
			}
		}
		return true;
	}

	void Update () {
		if(Ligado()){
			StartCoroutine(GanhouJogoEncaixe());
			Debug.Log("rolou");
		}
	}

	IEnumerator GanhouJogoEncaixe(){
		yield return new WaitForSeconds(2);
		Application.LoadLevel(Application.loadedLevel);
	}
}
