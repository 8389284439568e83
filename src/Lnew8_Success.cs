/*
 * Counts bombs that reach this spot. Each "Bomb1" that enters the trigger adds one to
 * Lnew8_Manager.instance.bombsSafeCount. The BoxCollider then switches off for 0.5 scaled seconds,
 * so the same contact is not counted again right away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew8_Success : MonoBehaviour
{
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            Lnew8_Manager.instance.bombsSafeCount ++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(Lnew8_Manager.instance.bombsSafeCount);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<BoxCollider>().enabled = true;

    }
}
