/*
 * Raises the static inRedZone flag when an object tagged "Bomb1" enters this trigger, and clears
 * it 0.02 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L23SredZone : MonoBehaviour {

    public static bool inRedZone;

    void Update ()
    {
        if (inRedZone)
        {
            // While the flag is up, a new clearing timer starts on every frame.
            StartCoroutine(OFF());
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            inRedZone = true;
            Debug.Log("bomb is in redzone");
            StartCoroutine(OFF());
        }

    }

    IEnumerator OFF()
    {
        yield return new WaitForSeconds(0.02f);
        inRedZone = false;
    }
}
