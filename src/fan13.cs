/*
 * Runs the same touch toggle as fan12 for 'Fan2'-tagged colliders, with its own static doorTouched
 * and forcep and the same 'Ischair' Animator bool. An opening tap plays sound, sets forcep and
 * starts a 3-second AutoCloseAnim; doorTouched, set 0.02 seconds later, sends the next tap to the
 * closing branch. Fan_control2 reacts to the same tag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class fan13 : MonoBehaviour {

	public static bool doorTouched;
	public Animator anim;
	public static bool forcep;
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
					if (hit.collider.CompareTag ("Fan2")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}
						au.enabled = true;
						StartCoroutine ("offsfx");
						forcep = true;

						StartCoroutine ("AutoCloseAnim");
						anim.SetBool ("Ischair", true);
						StartCoroutine ("Wait", 1);
					} 
					// On a tap when doorTouched is already set, the opening block above has run in
					// this frame, so this block undoes it: it stops AutoCloseAnim and sets the
					// bool back to false.
					if (hit.collider.CompareTag ("Fan2") && doorTouched == true) {
						au.enabled = true;
						forcep = false;
						StartCoroutine ("offsfx");

						doorTouched = false;
						StopCoroutine ("AutoCloseAnim");
						anim.SetBool ("Ischair", false);
						StartCoroutine ("Wait2", 1);
					}

				}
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
	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds (3);

		forcep = false;
		doorTouched = false;
		anim.SetBool ("Ischair", false);


	}
	 IEnumerator offsfx(){
		yield return new WaitForSeconds (.5f);
		au.enabled = false;

	}
}
