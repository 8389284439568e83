/*
 * Opens a chair by setting Issofatop1 when a touch ray hits a Chair-tagged collider, and closes it
 * on the next such tap or after 3 seconds. Each tap enables the audio source for one second, taps
 * over UI are ignored, and the Animator is frozen while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class newchari : MonoBehaviour
{
	public bool doorTouched;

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
				if (hitInfo.collider.CompareTag("Chair"))
				{
					// A tap over a UI element or while a UI object is selected returns from
					// Update, which also skips the freeze step below for that frame.
					if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
					{
						return;
					}
					au.enabled = true;
					StartCoroutine("offsfx");
					StartCoroutine("AutoCloseAnim");
					anim.SetBool("Issofatop1", true);
					// doorTouched turns true 0.02 s later, so the close block below does not fire
					// on this opening tap.
					StartCoroutine("Wait", 1);
				}
				if (hitInfo.collider.CompareTag("Chair") && doorTouched)
				{
					au.enabled = true;
					StartCoroutine("offsfx");
					doorTouched = false;
					// Cancels the pending 3 s auto-close, so an old timer cannot close the chair
					// after it is reopened.
					StopCoroutine("AutoCloseAnim");
					anim.SetBool("Issofatop1", false);
					StartCoroutine("Wait2", 1);
				}
			}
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

	private IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3f);
		doorTouched = false;
		anim.SetBool("Issofatop1", false);
	}
    private IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1);
        au.enabled = false;
    }
}
