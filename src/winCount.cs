/*
 * Counts each distinct Bomb1-tagged object entering this trigger into
 * ThreeBM1.instance.bombsSafeCount and logs the new total. After each count it switches off its
 * own BoxCollider for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class winCount : MonoBehaviour
{
    /// <summary>
    /// Add returns false for an object already in the set, so the same bomb re-entering never
    /// raises the count again.
    /// </summary>
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            ThreeBM1.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(ThreeBM1.instance.bombsSafeCount);
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        GetComponent<BoxCollider>().enabled = true;
    }
}
