/*
 * Plays an opening animation on this object's Animator when a touch ray hits a collider tagged
 * propName, and closes it on the next such tap. The Animator is frozen while
 * blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PropTOuch : MonoBehaviour
{
	public static bool doorTouched;

	private bool propOpen;

	public string propName;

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
				if (hitInfo.collider.CompareTag(propName))
				{
					GetComponent<Animator>().SetBool("Ischair", value: true);
					// propOpen only turns true 0.02 s later, so the close check below fails on
					// this same opening tap.
					StartCoroutine("Wait", 1);
				}
				// On a later tap both blocks run in one frame, and this one sets Ischair back to
				// false last, so the prop closes.
				if (hitInfo.collider.CompareTag(propName) && propOpen)
				{
					propOpen = false;
					doorTouched = false;
					GetComponent<Animator>().SetBool("Ischair", value: false);
					StartCoroutine("Wait2", 1);
				}
			}
		}
        //blast Anim frezEe
        if (blast.hasHouseExploded)
        {
			GetComponent<Animator>().enabled = false;
        }
        else
        {
			GetComponent<Animator>().enabled = true;
		}
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		propOpen = true;
		doorTouched = true;
	}

	private IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		propOpen = false;
		doorTouched = false;
	}
}
