/*
 * Sets the static inRedZone flag when a Bomb1-tagged object enters this trigger; OFF resets the
 * flag 0.02 s after it is started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class redZone1 : MonoBehaviour
{
    public static bool inRedZone;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            inRedZone = true;
            Debug.Log("bomb is in redzone");

        }
      
     
    }
   
    
        IEnumerator OFF()
    {

        yield return new WaitForSeconds(.02f);
        inRedZone = false;

    }
}
