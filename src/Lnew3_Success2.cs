/*
 * Adds one to bombsSafeCount on every entry of a Bomb1-tagged object, with no check for repeats.
 */
using UnityEngine;

public class Lnew3_Success2 : MonoBehaviour {

	void OnTriggerEnter (Collider other){
        if (other.gameObject.tag == "Bomb1"){
            Lnew3_Manager.instance.bombsSafeCount++;
        }
    }
}
