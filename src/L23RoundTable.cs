using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L23RoundTable : MonoBehaviour
{
	//creating a bool variable 
	public static bool doorTouched;

	//creating a public variable for animator 
	public Animator anim;

	//creting a public variable for audio source 
	public AudioSource chairSfx;

	//NON MONOBEHAVIOR METHODS
	void Start()
	{
		blast.hasHouseExploded = false;
	}

	//NON MONOBEHAVIOR METHODS
	void Update()
	{
		//if touch greater than 0 else return 
		if (Input.touchCount > 0)
		{
			//if touch touches the h ground tap table 
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{

				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

				RaycastHit hit;

				if (Physics.Raycast(ray, out hit))
				{

					if (hit.collider.CompareTag("Rtable"))
					{
						//if touching UI then return 
						if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						chairSfx.enabled = true;

						//making true the animation 
						anim.SetBool("Istable", true);

						StartCoroutine("Wait", 1);

						StartCoroutine("AutoCloseAnim");

						StartCoroutine("soundFx");
					}
				}
				Ray ray1 = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

				RaycastHit hit1;

				if (Physics.Raycast(ray1, out hit1))
				{
					//if colider tag is table and touched using boolean 
					if (hit1.collider.CompareTag("Rtable") && doorTouched)
					{
						chairSfx.enabled = true;
						StartCoroutine("soundFx");

						//stop the coroutine 
						StopCoroutine("AutoCloseAnim");

						doorTouched = false;

						anim.SetBool("Istable", false);
						StartCoroutine("Wait2", 1);
					}
				}
			}
		}

		if (L23FatLibrarian.VisionON && doorTouched)
		{
			L23SredZone.inRedZone = true;
		}

		if (L23CamAnim.retryClicked)
		{
			doorTouched = false;
			anim.SetBool("Istable", false);
			chairSfx.enabled = false;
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

	//ienumator coroutine
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		doorTouched = true;
	}

	//ienumator coroutine
	IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		doorTouched = false;
	}

	//ienumator coroutine
	IEnumerator soundFx()
	{
		yield return new WaitForSeconds(0.5f);
		chairSfx.enabled = false;
	}

	//ienumator coroutine
	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3f);
		doorTouched = false;
		anim.SetBool("Istable", false);
		chairSfx.enabled = false;
	}
}
