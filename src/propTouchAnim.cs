/*
 * Tap-to-toggle for any prop: a touch ray hitting a collider tagged propName sets the animName
 * bool on anim, and the next such tap clears it. The Animator is frozen while
 * blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class propTouchAnim : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance reads and writes this same flag.
	/// </summary>
	public static bool doorTouched;

	public Animator anim;

	public string propName;

	public string animName;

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
					anim.SetBool(animName, value: true);
					// The flag arms 0.02 s later, so this opening tap skips the close block below.
					StartCoroutine("Wait", 1);
				}
				if (hitInfo.collider.CompareTag(propName) && doorTouched)
				{
					doorTouched = false;
					anim.SetBool(animName, value: false);
					StartCoroutine("Wait2", 1);
				}
			}
		}
        //blast forezSs Animations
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
}
