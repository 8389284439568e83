/*
 * Opens the basement by setting the base bool on two Animators at once when a touch ray hits a
 * basement-tagged collider. The next such tap or a 3 second timer closes both. Each tap enables
 * sfx for 0.5 s, and touchedd stays true for that time. It never freezes its Animators, though
 * Start still clears blast.hasHouseExploded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class prop_exit : MonoBehaviour
{
	public static bool doorTouched;

	public static bool touchedd;

	public Animator anim;

	public Animator anim1;

	public AudioSource sfx;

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
				if (hitInfo.collider.CompareTag("basement")) //basement
				{
					// Taps over a UI element, or while any UI object is selected, are ignored.
					if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
					{
						return;
					}
					touchedd = true;
					sfx.enabled = true;
					StartCoroutine("offsfx");
					anim.SetBool("base", true);
					anim1.SetBool("base", true);
					// doorTouched arms 0.02 s later, so this opening tap does not reach the close
					// block below.
					StartCoroutine("Wait", 1);
					StartCoroutine("AutoCloseAnim");
				}
				if (hitInfo.collider.CompareTag("basement") && doorTouched)
				{
					sfx.enabled = true;
					StartCoroutine("offsfx");
					// Cancels the pending auto-close, so an old timer cannot close the doors after
					// they are reopened.
					StopCoroutine("AutoCloseAnim");
					doorTouched = false;
					anim.SetBool("base", false);
					anim1.SetBool("base", false);
					StartCoroutine("Wait2", 1);
				}


				if (hitInfo.collider.CompareTag("basement"))
				{
					StartCoroutine("noacessText");
				}

			}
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

	private IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3f);
		doorTouched = false;
		anim.SetBool("base", false);
		anim1.SetBool("base", false);


	}

	private IEnumerator offsfx()
	{
		yield return new WaitForSeconds(0.5f);
		sfx.enabled = false;
		touchedd = false;
	}
}
