/*
 * Counts bombs that reach this trigger toward LVL32_Managere.bombsSafeCount, each bomb object at
 * most once, and disables the box collider for half a second after each count.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class LVL32_Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();


    void OnTriggerEnter(Collider other)
    {

        // HashSet.Add returns false for an object already counted, so re-entry adds nothing.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {

            LVL32_Managere.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(LVL32_Managere.instance.bombsSafeCount);

        }
    }
    IEnumerator wait()
    {

        yield return new WaitForSeconds(0.5f);
        GetComponent<BoxCollider>().enabled = true;


    }
}
