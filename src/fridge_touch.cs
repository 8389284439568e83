/*
 * Opens and closes a fridge by touch through the 'fridge' Animator bool, playing a sound that
 * offsfx turns off 1 second later. An opening tap sets the static screentouched and, after 0.02
 * seconds, the static doorTouched so the next tap closes; otherwise AutoCloseAnim closes after 2
 * seconds. Both flags are shared by every instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class fridge_touch : MonoBehaviour {

	public  static bool doorTouched;
	public Animator anim;
	public static bool screentouched;
	public AudioSource au;


	// Use this for initialization
	void Start () {
		blast.hasHouseExploded = false;
	}

	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					
					if (hit.collider.CompareTag ("Fridge")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}

						au.enabled = true;
						StartCoroutine ("offsfx");
						screentouched = true;
						anim.SetBool ("fridge", true);
						StartCoroutine ("Wait", 1);
						StartCoroutine ("AutoCloseAnim");
					} 
					if (hit.collider.CompareTag ("Fridge") && doorTouched == true) {
						au.enabled = true;
						StartCoroutine ("offsfx");
						doorTouched = false;
						anim.SetBool ("fridge", false);
						StartCoroutine ("Wait2", 1);
						// This runs after the opening block in this frame has started
						// AutoCloseAnim, so a closing tap cancels the 2-second auto close.
						StopCoroutine ("AutoCloseAnim");
					}

				}
			}
		}

		// The first touch ending anywhere on screen, not only on the fridge, starts WaitScreen,
		// which clears screentouched 1.5 seconds later.
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				StartCoroutine ("WaitScreen");
			}
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (.02f);
		doorTouched = true;

	}
	IEnumerator Wait2()
	{
		yield return new WaitForSeconds (.02f);
		doorTouched = false;
	}

	IEnumerator WaitScreen()
	{
		yield return new WaitForSeconds (1.5f);
		screentouched = false;
	}

	IEnumerator AutoCloseAnim()
	{
			yield return new WaitForSeconds (2);

			doorTouched = false;
		anim.SetBool ("fridge", false);

	}
	IEnumerator offsfx(){
		yield return new WaitForSeconds (1f);
		au.enabled = false;

	}
}
