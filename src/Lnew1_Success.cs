/*
 * Counts bombs that enter this trigger as safe. A set of objects already counted keeps each bomb
 * from being counted twice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew1_Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

    void OnTriggerEnter(Collider other)
    {
        // HashSet.Add returns false for an object already in the set, so a bomb that re-enters is
        // ignored.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            Lnew1_Manager.instance.bombsSafeCount++;
            // The box collider is turned off for half a second after each counted bomb; the wait
            // coroutine turns it back on.
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(Lnew1_Manager.instance.bombsSafeCount);
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(.5f);
        GetComponent<BoxCollider>().enabled = true;
    }
}
