/*
 * Counts each distinct Bomb1 object that enters this trigger into
 * Lnew6_Manager.instance.bombsSafeCount. The set ignores later entries by the same object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew6_Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

	private void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
		{
		    Lnew6_Manager.instance.bombsSafeCount++;
            // The collider stays off for half a second after each count.
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
			Debug.Log(Lnew6_Manager.instance.bombsSafeCount);

		}
	}
	IEnumerator wait()
    {
    	yield return new WaitForSeconds(0.5f);
    	GetComponent<BoxCollider>().enabled = true;
    }


    
}
