/*
 * Opens and closes a shelf by touch through the Animator's 'Isdoor' bool; doorTouched, set 0.05
 * seconds after an opening tap, sends the next tap to the closing branch.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class doorTouch : MonoBehaviour {
	public float speed;
	public bool doorTouched;

	void Update () {

		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				// The ray takes the nearest collider anywhere in the scene, so a tap on any
				// 'door'-tagged object drives this component's Animator.
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag ("door")) {
						Debug.Log("shelf opened");
						GetComponent<Animator> ().SetBool ("Isdoor", true);
						StartCoroutine ("Wait", 1);
					}
					if (hit.collider.CompareTag ("door") && doorTouched == true) {
						Debug.Log ("shelf closed");
						doorTouched = false;
						GetComponent<Animator> ().SetBool ("Isdoor", false);
						StartCoroutine ("Wait2", 1);
					}
				}
			}
		}

	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (.05f);
		doorTouched = true;

	}
	IEnumerator Wait2()
	{
		yield return new WaitForSeconds (.05f);
		doorTouched = false;
	}

}
