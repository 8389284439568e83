/*
 * Opens a basket when a collider tagged b3 is tapped: the Isb3 bool goes true, a 0.5 s sound
 * plays, screentouched is set at once and doorTouched 0.02 s later. A tap after that closes it and
 * clears both flags 0.02 s on; otherwise AutoCloseAnim closes it after 2 s, clearing doorTouched
 * only. b3push pushes the bomb only while both flags are set. Taps over UI or with a UI object
 * selected are ignored, and the animator stays disabled while blast.hasHouseExploded is set, which
 * Start clears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class basket3 : MonoBehaviour
{
	public static bool doorTouched = false;
	public static bool screentouched = false;
	public Animator anim;

	public AudioSource chairSfx;

	// Start is called before the first frame update
	void Start()
	{
		blast.hasHouseExploded = false;
	}

	// Update is called once per frame
	void Update()
	{

		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit))
				{
					if (hit.collider.CompareTag("b3"))
					{
						if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
							return;
						if (EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						chairSfx.enabled = true;
						anim.SetBool("Isb3", true);
						StartCoroutine("Wait", 1);
						StartCoroutine("AutoCloseAnim");
						StartCoroutine("soundFx");

						screentouched = true;
					}

					// Runs after the opening branch, but doorTouched is still false in the opening
					// tap's frame.
					if (hit.collider.CompareTag("b3") && doorTouched == true)
					{
						chairSfx.enabled = true;
						StartCoroutine("soundFx");
						StopCoroutine("AutoCloseAnim");


						doorTouched = false;
						anim.SetBool("Isb3", false);
						StartCoroutine("Wait2", 1);
					}
				}
			}
		}
		if (blast.hasHouseExploded)
		{
			anim.enabled = false;
		}
		else
		{
			anim.enabled = true;
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		doorTouched = true;
	}

	IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		doorTouched = false;
		screentouched = false;
	}
	IEnumerator soundFx()
	{
		yield return new WaitForSeconds(0.5f);
		chairSfx.enabled = false;

	}

	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(2f);
		doorTouched = false;
		anim.SetBool("Isb3", false);
		chairSfx.enabled = false;
	}

}
