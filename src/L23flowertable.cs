using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L23flowertable : MonoBehaviour
{
	//creating a bool  
	public bool doorTouched;

	//creating a public variable 
	public Animator anim;

	//creating a public variable for audiosource  
	public AudioSource au;

	//NON MONOBEHAVIOR METHODS 
	void Start()
	{
		//Setting the false as box is not blasted 
		blast.hasHouseExploded = false;
	}

	//NON MONOBEHAVIOR METHODS 
	void Update()
	{
		//if touch greater than 0 else return 
		if (Input.touchCount > 0)
		{
			//if touch touches the h ground and it touch table 
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{

				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

				RaycastHit hit;

				if (Physics.Raycast(ray, out hit))
				{

					if (hit.collider.CompareTag("Table"))
					{
						//if touching UI then return 
						if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						//setting true the audio source 
						au.enabled = true;

						StartCoroutine ("offsfx");

						//calling the method 
						StartCoroutine("AutoCloseAnim");

						//making true for animation transition 
						anim.SetBool("Ismini", true);

						StartCoroutine("Wait", 1);
					}
				}

				Ray ray1 = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

				RaycastHit hit1;
				if (Physics.Raycast(ray1, out hit1))
				{
					//if colider tag is table and touched using boolean 
					if (hit1.collider.CompareTag("Table") && doorTouched)
					{
						//setting enable for the audio source 
						au.enabled = true;
						
						StartCoroutine("offsfx");
						doorTouched = false;

						//stop the coroutine 
						StopCoroutine("AutoCloseAnim");

						anim.SetBool("Ismini", false);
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

	//ienumator coroutine
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		//setting doorTouched true
		doorTouched = true;
	}

	//ienumator coroutine
	IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		//setting doorTouched false
		doorTouched = false;
	}

	//ienumator coroutine
	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(3f);
		//setting doorTouched false
		doorTouched = false;
		//setting animation false 
		anim.SetBool("Ismini", false);
	}


	IEnumerator offsfx()
	{
		yield return new WaitForSeconds(1f);
		//disabling audio
		au.enabled = false;
	}
}
