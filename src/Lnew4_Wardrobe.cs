/*
 * Toggles a wardrobe animation when the first touch hits a collider tagged Table, and turns the
 * animator off while blast.hasHouseExploded is true. An opening tap sets doorTouched 0.02 s later
 * through Wait. It also starts AutoCloseAnim, which closes the wardrobe after 3 s unless a later
 * tap closes it first. doorTouched is per instance here, not static. The sound is turned off after
 * 1 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Lnew4_Wardrobe : MonoBehaviour {
	public bool doorTouched;
	public Animator anim;
	public AudioSource au;

	void Start()
	{
		// Start clears the shared explosion flag, so the animator is enabled again when the scene
		// begins.
		blast.hasHouseExploded = false;
    }
	
	void  Update ()
	{
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit hit;

				if (Physics.Raycast (r,out hit)) {
					if (hit.collider.CompareTag ("Table")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}

						au.enabled = true;
						StartCoroutine ("offsfx");
						StartCoroutine ("AutoCloseAnim");
						anim.SetBool ("Iswardrobe", true);
						StartCoroutine ("Wait", 1);

					
				
					}
					if (hit.collider.CompareTag("Table")&& doorTouched)
					{
						au.enabled = true;
						StartCoroutine ("offsfx");
						doorTouched = false;
						StopCoroutine("AutoCloseAnim");
						anim.SetBool ("Iswardrobe", false);
						StartCoroutine ("Wait2", 1);
					}
				}
            }
		}
			// Checked every frame, so the animator follows the explosion flag as soon as it
			// changes.
			if (blast.hasHouseExploded) {
			anim.enabled = false;
		} else {
			anim.enabled = true;
		}
	}
	IEnumerator  Wait (){
		yield return new WaitForSeconds (0.02f);
		doorTouched = true;
	}
	IEnumerator  Wait2 (){
		yield return new WaitForSeconds (0.02f);
		doorTouched = false;
	}
	IEnumerator  AutoCloseAnim (){
			yield return new WaitForSeconds (3);
		doorTouched = false;
		anim.SetBool ("Iswardrobe", false);
	}
	IEnumerator offsfx()
	{
		yield return new WaitForSeconds (1f);
		au.enabled=false;
    }
    
}
