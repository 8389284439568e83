/*
 * Opens and closes a dressing table by touch through the 'Isdressing' Animator bool, with the same
 * delayed doorTouched toggle and 3-second AutoCloseAnim as the other prop scripts. Its doorTouched
 * and screentouched flags are static, so all instances share them. Each frame it also turns the
 * Animator off while blast.hasHouseExploded is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class dressing_touch : MonoBehaviour {

	public static bool doorTouched;

	public Animator anim;
	public AudioSource au;
	public static bool screentouched;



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
					if (hit.collider.CompareTag ("dressing")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							// This early return also skips the Animator check at the end of Update
							// for this frame.
							return;
						}

						au.enabled = true;
						StartCoroutine ("offsfx");
						screentouched = true;
						anim.SetBool ("Isdressing", true);
						StartCoroutine ("Wait", 1);
						StartCoroutine ("AutoCloseAnim");
					} 
					if (hit.collider.CompareTag ("dressing") && doorTouched == true) {
						au.enabled = true;
						StartCoroutine ("offsfx");
						StopCoroutine ("AutoCloseAnim");
						doorTouched = false;
						anim.SetBool ("Isdressing", false);
						StartCoroutine ("Wait2", 1);
					}

				}
			}
		}
			// Runs every frame, touched or not, so the Animator follows the shared flag.
			if (blast.hasHouseExploded == true) {
				anim.enabled = false;
			} else {
				anim.enabled = true;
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
		yield return new WaitForSeconds (1);
		screentouched = false;

	}

	IEnumerator AutoCloseAnim()
	{	
		// Sound is switched on as soon as the coroutine starts, before the 3-second wait.
		au.enabled = true;
		yield return new WaitForSeconds (3);
		doorTouched = false;
		anim.SetBool ("Isdressing", false);

	}

	IEnumerator offsfx(){
		yield return new WaitForSeconds (.5f);
		au.enabled = false;

	}
}
