/*
 * Opens and closes a drawer by touch through the 'Isdrawer' Animator bool, playing a short sound
 * on each change. An opening tap sets doorTouched after 0.02 seconds so the next tap closes, and
 * AutoCloseAnim closes the drawer after 3 seconds unless that tap stops it first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class drawer_touch : MonoBehaviour {

	public bool doorTouched;
	public Animator anim;
	public AudioSource au;

	// Use this for initialization
	void Start () {
		// Clears the shared blast.hasHouseExploded flag when this component starts.
		blast.hasHouseExploded = false;

	}

	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag ("Drawer")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}

						// Sound is switched on here and switched off by offsfx 0.5 seconds later.
						au.enabled = true;
						StartCoroutine ("offsfx");
						anim.SetBool ("Isdrawer", true);
						StartCoroutine ("Wait", 1);
						StartCoroutine ("AutoCloseAnim");
					} 
					if (hit.collider.CompareTag ("Drawer") && doorTouched == true) {
						au.enabled = true;
						StartCoroutine ("offsfx");
						StopCoroutine ("AutoCloseAnim");
						doorTouched = false;
						anim.SetBool ("Isdrawer", false);
						// The closing tap also clears 'Istrans', which the automatic close leaves
						// as it is.
						anim.SetBool ("Istrans", false);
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
		au.enabled = true;
		StartCoroutine ("offsfx");
		doorTouched = false;
		anim.SetBool ("Isdrawer", false);
	}

	IEnumerator offsfx(){
		yield return new WaitForSeconds (.5f);
		au.enabled = false;

	}
}
