/*
 * Plays a 'dt' couch animation with two sounds, au and Character, on a tap whose ray first hits a
 * 'Couch' collider. An opening tap sets doorTouched after 0.02 seconds so the next tap clears
 * 'dt'; otherwise AutoCloseAnim clears it after 5 seconds. offsfx switches both audio sources off
 * 0.5 seconds after each tap.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class dt_touch : MonoBehaviour {

	public  bool doorTouched;
	public Animator anim;
	public AudioSource au;
	public AudioSource Character;

	// Use this for initialization
	void Start () {
		// Clears the shared blast.hasHouseExploded flag on start; Update turns the Animator off
		// while it is true.
		blast.hasHouseExploded = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag ("Couch")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}
						au.enabled = true;
						Character.enabled = true;
						StartCoroutine ("offsfx");
						StartCoroutine ("AutoCloseAnim");
						anim.SetBool ("dt", true);
						StartCoroutine ("Wait", 1);
					} 
					if (hit.collider.CompareTag ("Couch") && doorTouched == true) {
						au.enabled = true;
						Character.enabled = true;
						StartCoroutine ("offsfx");
						doorTouched = false;

						// Stopping by name ends each AutoCloseAnim started on this behaviour,
						// including the one started earlier in this same frame.
						StopCoroutine ("AutoCloseAnim");
						anim.SetBool ("dt", false);
							
						StartCoroutine ("Wait2", 1);
					}

				}
			}
		}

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

	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds (5);
		au.enabled = false;
		Character.enabled = false;

		doorTouched = false;
		anim.SetBool ("dt", false);
	}

	IEnumerator offsfx(){
		yield return new WaitForSeconds (.5f);
		au.enabled = false;
		Character.enabled = false;

	}
}
