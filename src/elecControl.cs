/*
 * Every 0.05 seconds, through a loop in the Start coroutine, shows red while both
 * fan_control.fanON1 and Fan_control2.fanON2 are true, and green otherwise.
 */
using UnityEngine;
using System.Collections;

public class elecControl : MonoBehaviour {


	public const float fixedFramerate = .05f;

	public GameObject red;
	public GameObject green;

	IEnumerator Start () { 
		while (Application.isPlaying) { 
			CustomFixedUpdate();                
			yield return new WaitForSeconds (fixedFramerate);
		}
	}

	void CustomFixedUpdate () {
		

		if (fan_control.fanON1 && Fan_control2.fanON2) {

			red.SetActive (true);
			green.SetActive (false);

		} else {
			red.SetActive (false);
			green.SetActive (true);
		} 





	}
}
