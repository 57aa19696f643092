/*
 * CriaVaso spawns one random flores prefab at that prefab's own position.
 */
using UnityEngine;

public class SpawnFlor : MonoBehaviour {

	public GameObject[] flores;

	void Start () {
	
	}

	public void CriaVaso () {
		Instantiate(flores[Random.Range(0, flores.Length)]);
	}
	
	void Update () {
	
	}
}
