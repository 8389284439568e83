/*
 * Loads scene index 1 after four seconds. Update starts a new wait coroutine every frame, so the
 * first one to finish triggers the load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class gotoNote : MonoBehaviour {
	void Update () {
		StartCoroutine("wait",1);
	}
	
	IEnumerator wait(){
		yield return new WaitForSeconds(4f);
        SceneManager.LoadScene (1);
	}
}
