/*
 * Shows text 5 seconds after this component starts, through a coroutine started by name in Start.
 */
using UnityEngine;
using System.Collections;

public class frozenTxt : MonoBehaviour {
public GameObject text;
	// Use this for initialization
	void Start () {
	
		StartCoroutine ("wait");
	}

	IEnumerator wait(){
		yield return new WaitForSeconds (5f);
		text.SetActive (true);
	}

}
