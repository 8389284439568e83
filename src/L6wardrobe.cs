/*
 * Opens and closes a pair of wardrobe doors, each with its own Animator, when the first touch
 * begins on a collider tagged wardrobeDoors. It plays a half-second sound and closes the doors on
 * its own after three seconds. Both animators freeze while blast.hasHouseExploded is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class L6wardrobe : MonoBehaviour {
	/// <summary>
	/// Static, so every L6wardrobe in the scene shares one open state.
	/// </summary>
	public static bool doorTouched;
	public Animator anim;
	public Animator anim2;
	public AudioSource au;
	void Start () {
				// Clears the explosion flag when the scene starts, because a static field keeps
				// its value across scene loads.
				blast.hasHouseExploded = false;
		}
	void Update () {
			if (Input.touchCount > 0){
					if (Input.GetTouch(0).phase == TouchPhase.Began){
						Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
						RaycastHit hit;
							if(Physics.Raycast(r, out hit)){
								if(hit.collider.CompareTag("wardrobeDoors")){
									// As in the other tap handlers, touches on UI end Update here
									// and skip the explosion check below as well.
									if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null){
											return;
														}
								au.enabled=true;
								StartCoroutine("offsfx");
							anim.SetBool("Isward",true);
							anim2.SetBool("Isward",true);
						StartCoroutine("Wait",1);
						StartCoroutine("AutoCloseAnim");
									}
									if(hit.collider.CompareTag("wardrobeDoors") && doorTouched) {
											au.enabled=true;
											StartCoroutine("offsfx");
							StopCoroutine("AutoCloseAnim");
							doorTouched=false;
						anim.SetBool("Isward",false);
						anim2.SetBool("Isward",false);
						StartCoroutine("Wait2",1);
									}
								}
					}
			}
			if (blast.hasHouseExploded) {
			anim.enabled=false;
			anim2.enabled=false;
			} else {
			anim.enabled=true;
			anim2.enabled=true;
			}
	}
	IEnumerator Wait() {
		yield return new WaitForSeconds(0.02f);
		doorTouched = true;
	}
	IEnumerator Wait2() {
		yield return new WaitForSeconds(0.02f);
		doorTouched = false;
	}
	IEnumerator AutoCloseAnim() {
		yield return new WaitForSeconds(3f);
		au.enabled=false;
		doorTouched = false;
		anim.SetBool("Isward",false);
		anim2.SetBool("Isward",false);
	}
	IEnumerator offsfx() {
		yield return new WaitForSeconds(0.5f);
		au.enabled=false;
	}
}
