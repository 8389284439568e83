/*
 * Counts each distinct Bomb1 object entering this trigger once toward bombsSafeCount, then turns
 * the box collider off for half a second.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class Lvl26Success1 : MonoBehaviour {
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();


	void OnTriggerEnter(Collider other)
    {
        // HashSet.Add returns false for a bomb already counted here, so re-entry adds nothing.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            Lvl26Manager.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(Lvl26Manager.instance.bombsSafeCount);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<BoxCollider>().enabled = true;
    }
}
