/*
 * Counts bombs reaching a safe zone for level 27, incrementing Lvl27Manager's bombsSafeCount when
 * a "Bomb1"-tagged object enters this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl27success : MonoBehaviour {

    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

	private void OnTriggerEnter (Collider other)
    {

		  // HashSet.Add returns false for a bomb already counted, so each object adds one at most.
		  if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
            {

            

            Lvl27Manager.instance.bombsSafeCount += 1;
            // The collider stays off for one second until wait re-enables it.
            GetComponent<BoxCollider>().enabled = false;

            StartCoroutine("wait");

            Debug.Log(Lvl27Manager.instance.bombsSafeCount);
        }

    }




    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        GetComponent<BoxCollider>().enabled = true;
    }








}
