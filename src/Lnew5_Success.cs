/*
 * Counts each "Bomb1" object that enters this trigger once toward bombsSafeCount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew5_Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<BoxCollider>().enabled = true;
	}
	void OnTriggerEnter(Collider other)
	{
		// HashSet.Add returns false for an object already counted, so a re-entry does not add
		// again.
		if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
			Lnew5_Manager.instance.bombsSafeCount += 1;
			// Switches off the collider for half a second of scaled time, then wait turns it back
			// on.
			GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("wait");
			Debug.Log(Lnew5_Manager.instance.bombsSafeCount);

		}
	}
}
