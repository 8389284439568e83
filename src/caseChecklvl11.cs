/*
 * Counts an object tagged Bomb1 that enters this trigger toward ThreeBM1.instance.bombsSafeCount,
 * then disables bc. If bc is this trigger, later bombs are not counted.
 */
using UnityEngine;

public class caseChecklvl11 : MonoBehaviour {
	
	public static bool Casebombsucess = false;

	public BoxCollider bc;

    void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bomb1") {
			Casebombsucess = true;
			ThreeBM1.instance.bombsSafeCount++;
			bc.enabled = false;
			Debug.Log(ThreeBM1.instance.bombsSafeCount);
		}
	}
}
