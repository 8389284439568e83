/*
 * Adds each distinct bomb entering this trigger to Lnew4_Manager's bombsSafeCount once, then
 * switches its box collider off for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew4_Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();


    void OnTriggerEnter(Collider other)
    {
        // Add returns false for a bomb already in the set, so a bomb that re-enters is not counted
        // again.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            Lnew4_Manager.instance.bombsSafeCount += 1;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(Lnew4_Manager.instance.bombsSafeCount);
        }

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<BoxCollider>().enabled = true;
    }
}
