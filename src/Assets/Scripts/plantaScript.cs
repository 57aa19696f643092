/*
 * Clicking fires the atalho trigger. CriaVaso asks the estrela-tagged object's SpawnFlor to spawn
 * a random flower, then destroys this plant.
 */
using UnityEngine;

public class plantaScript : MonoBehaviour {

	private Animator animPlanta;

	public GameObject spawFlor;

	void Start () {
		animPlanta = GetComponent<Animator> ();

		spawFlor = GameObject.FindGameObjectWithTag("estrela");
	}
	
	public void CriaVaso () {
		spawFlor.GetComponent<SpawnFlor> ().CriaVaso ();
		Destroy (gameObject);
	}

	public void OnMouseDown () {
			animPlanta.SetTrigger ("atalho");
	}
}
