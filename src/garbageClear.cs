/*
 * When a collider tagged "H1" enters this trigger, destroys that object's whole root hierarchy and
 * sets the static Gcleared flag three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class garbageClear : MonoBehaviour {
    /// <summary>
    /// Nothing in this class sets it back to false.
    /// </summary>
    public static bool Gcleared = false;

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "H1")
        {
            Destroy(other.gameObject.transform.root.gameObject);
            StartCoroutine("wait");
        }
    }


    IEnumerator wait()
    {
        
        yield return new WaitForSeconds(3f);
        Gcleared = true;
    }
}
