/*
 * Shuffles the positions of this object's direct children once at start.
 */
using UnityEngine;
using System.Collections.Generic;

public class Randomiza : MonoBehaviour {

	void Start () {
		Transform[] children;
		List<Transform> childList = new List<Transform>();
		
		for (int i = 0; i < transform.childCount; i++) {
			childList.Add(transform.GetChild(i));
		}
		
		children = childList.ToArray();

		// Each child swaps positions with a random child, possibly itself, which leaves it in
		// place.
		foreach(Transform child in children) {
			Vector3 temp = child.position;
			int randomIndex = Random.Range(0, children.Length);
			child.position = children[randomIndex].position;
			children[randomIndex].position = temp;
		}
	}

	void Update () {
	
	}
}
