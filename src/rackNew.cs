/*
 * Opens the rack (newrack) when a touch ray hits a Bbase-tagged collider, and closes it on the
 * next such tap or after 3 seconds. Each tap enables the audio source for one second. The static
 * doorTouched and screentouched flags show whether the rack is open and whether a screen touch was
 * recent. The Animator is frozen while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rackNew : MonoBehaviour
{
	public static bool doorTouched;

	public Animator anim;

	public static bool screentouched;

	public AudioSource au;

	private void Start()
	{
		blast.hasHouseExploded = false;
	}

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo))
			{
				if (hitInfo.collider.CompareTag("Bbase"))
				{
					// Taps over UI are ignored, and the early return skips this frame's freeze
					// step.
					if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
					{
						return;
					}
					au.enabled = true;
					StartCoroutine("offsfx");
					screentouched = true;
					StartCoroutine("AutoCloseAnim");
					anim.SetBool("newrack", true);
					// doorTouched arms 0.02 s later, so this opening tap skips the close block
					// below.
					StartCoroutine("Wait", 1);
				}
				if (hitInfo.collider.CompareTag("Bbase") && doorTouched)
				{
					au.enabled = true;
					StartCoroutine("offsfx");
					doorTouched = false;
					// Cancels the pending auto-close, so an old timer cannot close the rack after
					// it is reopened.
					StopCoroutine("AutoCloseAnim");
					anim.SetBool("newrack", false);
					StartCoroutine("Wait2", 1);
				}
			}
		}
		// Any touch ending anywhere clears screentouched 0.5 s later.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			StartCoroutine("WaitScreen");
		}

        //blast frezing Animations
        if (blast.hasHouseExploded)
        {
			anim.enabled = false;

		}
        else
        {
			anim.enabled = true;
		}
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		doorTouched = true;
	}

	private IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		doorTouched = false;
	}

	private IEnumerator WaitScreen()
	{
		yield return new WaitForSeconds(0.5f);
		screentouched = false;
	}

	private IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3f);
		doorTouched = false;
		anim.SetBool("newrack", false);
	}
	private IEnumerator offsfx()
	{
		yield return new WaitForSeconds(1);
		au.enabled = false;
	}
}
