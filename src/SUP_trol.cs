/*
 * Animates an object when a collider tagged Mic is tapped: the "gg" bool goes true, a 0.5 s sound
 * plays, screentouched is set at once and doorTouched 0.02 s later. A tap after that resets "gg"
 * and clears both flags 0.02 s on; otherwise AutoCloseAnim resets it after 3.5 s, clearing
 * doorTouched only. Taps over UI or with a UI object selected are ignored. Start clears
 * blast.hasHouseExploded, and the animator stays disabled while that flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class SUP_trol : MonoBehaviour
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
					if (hit.collider.CompareTag("Mic"))
					{
						if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
							return;
						if (EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						chairSfx.enabled = true;
						anim.SetBool("gg", true);
						StartCoroutine("Wait", 1);
						StartCoroutine("AutoCloseAnim");
						StartCoroutine("soundFx");
						screentouched = true;

					}

					// Follows the opening branch in the same frame while doorTouched is still
					// false, so the opening tap never resets the animation.
					if (hit.collider.CompareTag("Mic") && doorTouched == true)
					{
						chairSfx.enabled = true;
						StartCoroutine("soundFx");
						StopCoroutine("AutoCloseAnim");

						doorTouched = false;
						anim.SetBool("gg", false);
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
		yield return new WaitForSeconds(3.5f);
		doorTouched = false;
		anim.SetBool("gg", false);
		chairSfx.enabled = false;
	}

}
