/*
 * Sets the static inRedZone flag when a Bomb1 object enters this trigger; leaving the trigger does
 * not clear it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class arREDZONE : MonoBehaviour
{
    public static bool inRedZone;
  



    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            inRedZone = true;
            Debug.Log("bomb is in redzone");
           
        }
    }

    /// <summary>
    /// Clears the flag 0.5 s after it is started.
    /// </summary>
    IEnumerator OFF()
    {
        yield return new WaitForSeconds(0.5f);
        inRedZone = false;
    }

}   
