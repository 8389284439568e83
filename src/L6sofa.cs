/*
 * Uses the same tap-to-open logic as the shelf, for a collider tagged Sofa. A second tap can close
 * it after 0.02 seconds, and it closes on its own after four seconds, which also mutes the sound.
 * Animation stops entirely while blast.hasHouseExploded is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class L6sofa : MonoBehaviour {
	public bool doorTouched;
	public Animator anim;
	public AudioSource au;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
				if (Input.touchCount > 0){
					if (Input.GetTouch(0).phase == TouchPhase.Began){
						Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
						RaycastHit hit;
							if(Physics.Raycast(r, out hit)){
									// Touches over UI, or while a UI element is selected, end
									// Update early, so the explosion check at the bottom is also
									// skipped for that frame.
									if(hit.collider.CompareTag("Sofa")){
										if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null){
										return; //events overlapping
								}
										au.enabled=true;
										StartCoroutine("offsfx");
							StartCoroutine("AutoCloseAnim");
						anim.SetBool("Issofa",true);
						StartCoroutine("Wait",1);
									}
									// When this runs, doorTouched was set by an earlier tap, so
									// the open from the block above is overridden to closed in the
									// same frame.
									if(hit.collider.CompareTag("Sofa") && doorTouched) {
										au.enabled=true;
										StartCoroutine("offsfx");
						doorTouched=false;
							StopCoroutine("AutoCloseAnim");
						anim.SetBool("Issofa",false);
						StartCoroutine("Wait2",1);
									}
								}
						}
				}
//stop animations if the house has exploded
		if (blast.hasHouseExploded) {
			// Checked every frame, so the animator comes back on as soon as the flag is cleared.
			anim.enabled=false;	
			} else {anim.enabled=true;}
	}
	IEnumerator Wait() {
		yield return new WaitForSeconds(.02f);
		doorTouched = true;
	}
	IEnumerator Wait2() {
		yield return new WaitForSeconds(.02f);
		doorTouched = false;
	}
	IEnumerator AutoCloseAnim() {
		yield return new WaitForSeconds(4f);
		au.enabled=false;
		doorTouched = false;
		anim.SetBool("Issofa",false);
	}
	IEnumerator offsfx() {
		yield return new WaitForSeconds(1.0f);
		au.enabled=false;
	}
}
