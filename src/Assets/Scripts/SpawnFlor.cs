using UnityEngine;

public class SpawnFlor : MonoBehaviour {

	public GameObject[] flores;

	void Start () {
	
	}

	public void CriaVaso () {
		GameObject florPrefab = (GameObject)Instantiate(flores[Random.Range(0, flores.Length)]);
	}
	
	void Update () {
	
	}
}
