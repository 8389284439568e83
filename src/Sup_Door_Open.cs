/*
 * Opens a pair of doors when a collider tagged door is tapped: both animators get "door" true, a
 * 0.5 s sound plays, screentouched is set at once and doorTouched 0.02 s later. A tap after that
 * closes them and clears both flags 0.02 s on; otherwise AutoCloseAnim closes them after 4.5 s,
 * clearing doorTouched but leaving screentouched set. Taps are ignored over UI or while a UI
 * object is selected. Start clears blast.hasHouseExploded, and Update keeps both animators
 * disabled while that flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class Sup_Door_Open : MonoBehaviour
{
	public static bool doorTouched = false;
	public static bool screentouched = false;
	public Animator anim;
	public Animator anim1;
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
					if (hit.collider.CompareTag("door"))
					{
						if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
							return;
						if (EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						chairSfx.enabled = true;
						anim.SetBool("door", true);
						anim1.SetBool("door", true);
						StartCoroutine("Wait", 1);
						StartCoroutine("AutoCloseAnim");
						StartCoroutine("soundFx");
						screentouched = true;

					}

					// Follows the opening branch in the same frame while doorTouched is still
					// false, so an opening tap never closes the doors.
					if (hit.collider.CompareTag("door") && doorTouched == true)
					{
						chairSfx.enabled = true;
						StartCoroutine("soundFx");
						StopCoroutine("AutoCloseAnim");
						doorTouched = false;
						anim.SetBool("door", false);
						anim1.SetBool("door", false);
						StartCoroutine("Wait2", 1);
					}
				}
			}
		}
		if (blast.hasHouseExploded)
		{
			anim.enabled = false;
			anim1.enabled = false;
		}
		else
		{
			anim.enabled = true;
			anim1.enabled = true;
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
		yield return new WaitForSeconds(4.5f);
		doorTouched = false;
		anim.SetBool("door", false);
		anim1.SetBool("door", false);
		chairSfx.enabled = false;
	}

}
