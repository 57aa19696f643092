/*
 * Moves this object up by 0.01 local units every frame.
 */
using UnityEngine;

public class BolhaScript : MonoBehaviour {




	void Start () {
	
	}
	
	void Update () {
		transform.Translate(new Vector3(0, 0.01f, 0));
	}
}
