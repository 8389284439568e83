/*
 * Shows textNonMove when a touch ray hits a nonMoving-tagged collider, and hides it on the next
 * such tap or after 3 seconds. doorTouched is armed 0.05 s after showing, so the tap that shows
 * the text does not also hide it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class noMovingObj : MonoBehaviour
{
	public GameObject textNonMove;

	public bool doorTouched;

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo))
			{
				if (hitInfo.collider.CompareTag("nonMoving"))
				{
					Debug.Log("shelf opened");
					textNonMove.SetActive(value: true);
					StartCoroutine("Wait", 1);
					StartCoroutine("AutoCloseAnim");
				}
				// On a second tap the block above shows the text again, then this block hides it
				// last and cancels the timer.
				if (hitInfo.collider.CompareTag("nonMoving") && doorTouched)
				{
					StopCoroutine("AutoCloseAnim");
					textNonMove.SetActive(value: false);
					doorTouched = false;
					StartCoroutine("Wait2", 1);
				}
			}
		}
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.05f);
		doorTouched = true;
	}

	private IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.05f);
		doorTouched = false;
	}

	private IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3f);
		doorTouched = false;
		textNonMove.SetActive(value: false);
	}
}
