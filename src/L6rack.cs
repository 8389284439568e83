/*
 * Opens a shelf when the first touch begins on a collider tagged cprd, plays a one-second sound,
 * and closes the shelf again on its own after two seconds. doorTouched only turns true a moment
 * after opening, so the tap that opens the shelf cannot also close it in the same frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class L6rack : MonoBehaviour {
	public float speed;
	public bool doorTouched; //detects when door is open so you can close it
	public Animator anim;
	public AudioSource au;
	void Update () {
			if (Input.touchCount > 0){
					if (Input.GetTouch(0).phase == TouchPhase.Began){ //when press
						Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); 
						RaycastHit hit;
							if(Physics.Raycast(r, out hit)){
									if(hit.collider.CompareTag("cprd")){
										// Returning here skips both branches when the touch lands
										// on UI or a UI element is still selected.
										if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null){
										return; //events
													}
										Debug.Log ("shelf opened");
									au.enabled=true;
									StartCoroutine("offsfx");
								anim.SetBool("Iscprd",true);
						StartCoroutine("Wait",1);
						StartCoroutine("AutoCloseAnim");
									}
									// On a tap while doorTouched is true, the block above has
									// already run this frame, so Iscprd is set true and then
									// false, and StopCoroutine by name also halts the
									// AutoCloseAnim just started.
									if(hit.collider.CompareTag("cprd") && doorTouched) { //on press close door
									au.enabled=true;
									StartCoroutine("offsfx");
							StopCoroutine("AutoCloseAnim");
							doorTouched=false;
						anim.SetBool("Iscprd",false);
						StartCoroutine("Wait2",1);
									}
								}
						}
				}
	}
	IEnumerator Wait() {
		yield return new WaitForSeconds(.05f);
		doorTouched = true;
	}
	IEnumerator Wait2() {
		yield return new WaitForSeconds(.05f);
		doorTouched = false;
	}
	IEnumerator AutoCloseAnim() {
		yield return new WaitForSeconds(2f);
		doorTouched = false;
		anim.SetBool("Iscprd",false);
	}
	IEnumerator offsfx() {  //OPEN/CLOSE sound
		yield return new WaitForSeconds(1.0f);
		au.enabled=false;
	}
}
