/*
 * Safe zone that counts each distinct Bomb1 object once. After a count it shuts its collider for
 * 0.8 s, so a single entry cannot fire repeatedly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DHsuccess3 : MonoBehaviour {
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();


	void OnTriggerEnter(Collider other)
    {
        // Add returns false for a bomb that was already counted, so a re-entry never increments
        // the count.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            DuplexHouseManager.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(DuplexHouseManager.instance.bombsSafeCount);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.8f);
        GetComponent<BoxCollider>().enabled = true;
    }
}
