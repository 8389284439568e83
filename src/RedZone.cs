/*
 * Sets the static inRedZone flag and logs a message when a collider tagged "Bomb1" enters this
 * trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;	

public class RedZone : MonoBehaviour {

	public  static bool inRedZone;


	void OnTriggerEnter(Collider other)
	{
		  if (other.gameObject.tag == "Bomb1")
        {
			inRedZone = true;
            Debug.Log("bomb is in redzone");
        }
         
	}

		 /// <summary>
		 /// Clears inRedZone after 0.02 s.
		 /// </summary>
		 IEnumerator OFF()
        
    {
		
           yield return new WaitForSeconds(0.02f);
           inRedZone = false;
    }
		
		
}
