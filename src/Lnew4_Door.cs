/*
 * Opens and closes a pair of animated door halves when the first touch lands on a collider tagged
 * dr10, and exposes the door state through static flags. An opening tap starts Wait, which marks
 * the door open 0.05 s later. It also starts AutoCloseAnim, which shuts the door after 3 s unless
 * a later tap on the door shuts it first and stops that timer. touchedd and screentouched flag a
 * recent tap; offsfx and WaitScreen clear them after 0.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Lnew4_Door : MonoBehaviour {
	public float speed;
	public static bool touchedd;
	public static bool doorTouched;
	public Animator animR;
	public Animator animL;
	public static bool screentouched;
	public AudioSource sfx;
	void Start()
	{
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
					if (hit.collider.CompareTag ("dr10")) {
						// Taps that land on a UI element, or that come while one is selected, are
						// dropped, so on-screen buttons do not move the door.
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}

						touchedd = true;
						sfx.enabled=true;
						StartCoroutine ("offsfx");
						screentouched = true;
						animR.SetBool ("door", true);
						animL.SetBool ("door", true);
						StartCoroutine ("Wait", 1);
						StartCoroutine ("AutoCloseAnim");

					
				
				}

					// doorTouched turns true only 0.05 s after an opening tap, so this branch
					// closes the door on a later tap and cancels the pending auto-close.
					if (hit.collider.CompareTag("dr10")&& doorTouched)
					{
						sfx.enabled=true;
						StartCoroutine ("offsfx");
						Debug.Log("chair closed");
						StopCoroutine("AutoCloseAnim");
						doorTouched = false;
						animR.SetBool ("door", false);
						animL.SetBool ("door", false);

					StartCoroutine ("Wait2", 1);
						}

					}
				}
            }
				// Each lifted touch starts its own WaitScreen, so screentouched stays true for 0.5
				// s after the finger leaves.
				if (Input.touchCount > 0)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Ended )
					{
						StartCoroutine ("WaitScreen");
					
				}
			}
	}
	IEnumerator  Wait (){
		yield return new WaitForSeconds (0.05f);
		doorTouched = true;
	}
	IEnumerator  Wait2 (){
		yield return new WaitForSeconds (0.05f);
		doorTouched = false;
	}
	IEnumerator WaitScreen (){
		yield return new WaitForSeconds (0.5f);
		screentouched = false;
	}
	/// <summary>
	/// Every opening tap starts another copy, and StopCoroutine by name stops all copies started
	/// this way.
	/// </summary>
	IEnumerator  AutoCloseAnim (){
		yield return new WaitForSeconds (3);
		doorTouched = false;
		animR.SetBool ("door", false);
		animL.SetBool ("door", false);
	}
	IEnumerator offsfx()
	{
		yield return new WaitForSeconds (0.5f);
		sfx.enabled=false;
		touchedd = false;

	}

}
