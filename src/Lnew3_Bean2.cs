/*
 * Same tap-to-open behaviour as Lnew3_Bean1, for an object tagged "bean2": a tap sets "bag" true
 * and plays sound for half a second, and the object closes after four seconds or on the next tap.
 * The animator is disabled while blast.hasHouseExploded is true, and Start clears that shared
 * flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class Lnew3_Bean2 : MonoBehaviour
{
	public bool doorTouched;
	public Animator anim;
	public AudioSource au;

	// Use this for initialization
	void Start ()
	{
		blast.hasHouseExploded = false;  
	}

	void Update ()
	{
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began)
		{
			Ray raycast = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			RaycastHit raycastHit;

			if (Physics.Raycast (raycast, out raycastHit)) 
			{
				if (raycastHit.collider.CompareTag ("bean2"))
				{
					// A touch over UI, or any selected UI object, returns from Update at once, so
					// this frame also skips the closing block and the animator check below.
					if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) 
					{
						return;
					}
					au.enabled = true;
					StartCoroutine ("offsfx");
					anim.SetBool ("bag", true);
					StartCoroutine ("Wait", 1);
					StartCoroutine ("AutoCloseAnim");
				}

				if ((raycastHit.collider.CompareTag ("bean2")) && doorTouched == true)
				{
					au.enabled = true;
					StartCoroutine ("offsfx");
					StopCoroutine ("AutoCloseAnim");
					doorTouched = false;
					anim.SetBool ("bag", false);
					StartCoroutine ("Wait2", 1);
				}
			}
		}
		if (blast.hasHouseExploded == true)
		{
			anim.enabled = false;
		}
		else 
		{
			anim.enabled = true;
		}
	}	

	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (0.02f);
		doorTouched = true;
	}
	IEnumerator Wait2 ()
	{
		yield return new WaitForSeconds (0.02f);
		doorTouched = false;
	}
	IEnumerator AutoCloseAnim ()
	{
		yield return new WaitForSeconds (4);
		doorTouched = false;
		anim.SetBool ("bag", false);
	}
	IEnumerator offsfx ()
	{
		yield return new WaitForSeconds (0.5f);
		au.enabled = false;
	}
}
