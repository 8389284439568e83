/*
 * Counts each distinct object tagged Bomb1 that enters this trigger once toward
 * lvl9.instance.bombsSafeCount. The HashSet rejects repeat entries of the same bomb.
 */
using UnityEngine;
using System.Collections.Generic;

public class caseChecklvl9 : MonoBehaviour {
	
	public static bool Casebombsucess = false;

	private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

    void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject)) {
			Casebombsucess = true;
			lvl9.instance.bombsSafeCount++;
		}
	}
}
