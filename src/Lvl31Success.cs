/*
 * Adds each Bomb1 object that enters this trigger to Lvl31Manager.bombsSafeCount, then turns the
 * trigger's BoxCollider off for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl31Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

	private void OnTriggerEnter(Collider other)
	{
		// HashSet.Add returns false for an object already counted, so a bomb that enters again is
		// never added twice.
		if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
		{
			Lvl31Manager.instance.bombsSafeCount++;
			GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("wait");
            Debug.Log(Lvl31Manager.instance.bombsSafeCount);
            
		}

	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<BoxCollider>().enabled = true;
	}
}
