/*
 * Toggles a table animation when a touch ray hits an object tagged table2, playing a brief sound
 * and auto-closing after four seconds; the animator is frozen while blast.hasHouseExploded is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class Lnew3_Table : MonoBehaviour
{

	/// <summary>
	/// Becomes true shortly after an opening tap, so the next tap closes the table instead.
	/// </summary>
	public bool doorTouched;

	public Animator anim;
	public AudioSource au;
	// Use this for initialization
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
					if (hit.collider.CompareTag("table2"))
					{

						// Touches over UI are ignored so on-screen buttons don't toggle the table.
						if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||
							EventSystem.current.currentSelectedGameObject != null)
						{


							return;
						}


						au.enabled = true;
						StartCoroutine("offsfx");
					
						anim.SetBool("IstableR", true);
						StartCoroutine("Wait",1);
						StartCoroutine("AutoCloseAnim");


					}

					// This runs after the opening block in the same frame, so when already open
					// the net result is IstableR false and the auto-close timer stopped.
					if (hit.collider.CompareTag("table2") && doorTouched == true)
					{
						au.enabled = true;
						StartCoroutine("offsfx");
						StopCoroutine("AutoCloseAnim");

						doorTouched = false;
						
						anim.SetBool("IstableR", false);
						StartCoroutine("Wait2", 1);
					}

				}


			}
		}

	
		if (blast.hasHouseExploded == true)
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


	}


	IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(4f);
		


		doorTouched = false;
		anim.SetBool("IstableR", false);
	}

	/// <summary>
	/// Keeps the audio source on for half a second, then disables it.
	/// </summary>
	IEnumerator offsfx(){
		yield return new WaitForSeconds(0.5f);
		au.enabled = false;

	}


}
