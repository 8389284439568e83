using UnityEngine;

public class caseCheck : MonoBehaviour {
	
	public static bool Casebombsucess = false;

    void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bomb1") {
			Casebombsucess = true;
			ThreeBM1.instance.bombsSafeCount++; 
			lvl9.instance.bombsSafeCount++;
		}
	}
}
