/*
 * Counts each "Bomb1" object entering this trigger once toward
 * Lnew7_Manager.instance.bombsSafeCount, then disables the box collider for 0.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew7_Succes : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

	void OnTriggerEnter(Collider other)
	{
		// HashSet.Add returns false for an object already counted, so re-entry adds nothing.
		if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
		{
			Lnew7_Manager.instance.bombsSafeCount++;
			GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("wait");
			Debug.Log(Lnew7_Manager.instance.bombsSafeCount);

		}
	}

	IEnumerator wait()
	{

		yield return new WaitForSeconds(0.5f);
		GetComponent<BoxCollider>().enabled = true;
	}
}
