/*
 * Adds one to Level22Manager's bombsSafeCount for each distinct object tagged "Bomb1" that enters
 * this trigger, then disables its own box collider for one second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Level22Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();
    void OnTriggerEnter(Collider other)
    {
        // HashSet.Add returns false for an object already counted, so a second entry by the same
        // object adds nothing.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            Level22Manager.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(Level22Manager.instance.bombsSafeCount);
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        GetComponent<BoxCollider>().enabled = true;
    }
}
