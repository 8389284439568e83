/*
 * Toggles an air blower by touch: a tap on a collider tagged vc1 turns on its sound, effect and
 * pusher objects and sets fanON1, and fanTouched follows 0.02 s later. A tap after that also runs
 * the off branch, turning them all off again; otherwise AutoCloseAnim shuts everything off after 3
 * s. Taps are ignored over UI or while a UI object is selected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class SUP_AC : MonoBehaviour
{
	bool fanTouched = false;
	int speed = 0;
	public GameObject fx;
	public GameObject pusher;
	public static bool fanON1;
	public AudioSource au;
	// Start is called before the first frame update
	void Start()
	{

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
					if (hit.collider.CompareTag("vc1"))
					{
						if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						au.enabled = true;
						fanON1 = true;
						fx.SetActive(true);
						pusher.SetActive(true);
						Debug.Log("vc touched");
						StartCoroutine("Wait", 1);
						StartCoroutine("AutoCloseAnim");

					}

					// Runs in the same frame right after the on branch, while fanTouched is still
					// false, so the tap that switches the blower on cannot also switch it off.
					if (hit.collider.CompareTag("vc1") && fanTouched == true)
					{

						au.enabled = false;
						StopCoroutine("AutoCloseAnim");

						fanTouched = false;
						fanON1 = false;
						fx.SetActive(false);
						pusher.SetActive(false);

						StartCoroutine("Wait2", 1);
					}




				}


			}
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		fanTouched = true;
	}

	IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		fanTouched = false;
	}

	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3);
		au.enabled = false;
		fanTouched = false;
		fanON1 = false;
		fx.SetActive(false);
		pusher.SetActive(false);
	}
}
