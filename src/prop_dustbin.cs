/*
 * Opens the dustbin (Isdustbin) when a touch ray hits a dustbin-tagged collider, and closes it on
 * the next such tap or after 3 seconds. Each tap plays the sound for half a second. pusher_dustbin
 * reads the static flags and only pushes a bomb while doorTouched and screentouched are both true.
 * The Animator is frozen while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class prop_dustbin : MonoBehaviour
{
	public static bool doorTouched;

	/// <summary>
	/// True from a dustbin tap until 0.5 s after a touch on screen ends.
	/// </summary>
	public static bool screentouched;

	/// <summary>
	/// True from an opening tap until the sound is switched off 0.5 s later.
	/// </summary>
	public static bool touchedd;

	public Animator anim;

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
				if (hitInfo.collider.CompareTag("dustbin"))
				{
					// Taps over UI are ignored; the return also skips this frame's freeze step.
					if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
					{
						return;
					}
					touchedd = true;
					au.enabled = true;
					StartCoroutine("offsfx");
					screentouched = true;
					
					
					anim.SetBool("Isdustbin", true);
					

					// doorTouched arms 0.02 s later, so this opening tap does not reach the close
					// block.
					StartCoroutine("Wait", 1);
					StartCoroutine("AutoCloseAnim");
				}
				if (hitInfo.collider.CompareTag("dustbin") && doorTouched)
				{
					au.enabled = true;
					StartCoroutine("offsfx");
					StopCoroutine("AutoCloseAnim");
					doorTouched = false;

					
					anim.SetBool("Isdustbin", false);
					

					StartCoroutine("Wait2", 1);
				}
			}
		}
		// Any touch ending, not only on the dustbin, starts the 0.5 s countdown that clears
		// screentouched.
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
		
		anim.SetBool("Isdustbin", false);
		
	}

	private IEnumerator offsfx()
	{
		yield return new WaitForSeconds(0.5f);
		au.enabled = false;
		touchedd = false;
	}
}
