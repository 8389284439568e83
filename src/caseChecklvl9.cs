using UnityEngine;

public class caseChecklvl9 : MonoBehaviour {
	
	public static bool Casebombsucess = false;

    void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bomb1") {
			Casebombsucess = true;
			lvl9.instance.bombsSafeCount++;
		}
	}
}
