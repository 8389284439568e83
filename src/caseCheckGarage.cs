/*
 * Reports through the static Casebombsucess whether an object tagged Bomb1 is in this trigger. The
 * flag is set on any such entry and cleared on any such exit, even if another bomb is still
 * inside.
 */
using UnityEngine;

public class caseCheckGarage : MonoBehaviour {
	
	public static bool Casebombsucess = false;

    void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bomb1") {
			Casebombsucess = true;
			
		}
	}
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            Casebombsucess = false;

        }
    }
}
