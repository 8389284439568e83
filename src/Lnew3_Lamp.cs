/*
 * Plays the "Islamp" animation when the first touch begins on an object tagged "lamp". The bool is
 * set true and cleared 0.02 seconds later, and the sound is switched off after one second. The tap
 * also raises the static doorTouched and screentouched flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class Lnew3_Lamp : MonoBehaviour
{
	/// <summary>
	/// Both are cleared 0.5 seconds after any touch ends, wherever it lands; doorTouched is also
	/// cleared when offsfx finishes, one second after the tap.
	/// </summary>
	public static bool doorTouched, screentouched;
	public Animator anim;
	public AudioSource au;

	void Start ()
	{
		blast.hasHouseExploded = false;  
	}

	void Update ()
	{
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began)
		{
			Ray raycast = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			RaycastHit raycastHit;

			if (Physics.Raycast (raycast, out raycastHit)) 
			{
				if (raycastHit.collider.CompareTag ("lamp"))
				{
					if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) 
					{
						return;
					}
					au.enabled = true;
					doorTouched = true;
					StartCoroutine ("offsfx");
					screentouched = true;
					anim.SetBool ("Islamp", true);
					StartCoroutine ("Wait2", 1);
				}
			}

		}

		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended) 
		{
			StartCoroutine ("WaitScreen");
		}
	}
	IEnumerator Wait2 ()
	{
		yield return new WaitForSeconds (0.02f);
		anim.SetBool ("Islamp", false);
	}
	IEnumerator WaitScreen ()
	{
		yield return new WaitForSeconds (0.5f);
		screentouched = false;
		doorTouched = false;
	}
	IEnumerator offsfx ()
	{
		yield return new WaitForSeconds (1);
		au.enabled = false;
		doorTouched = false;
	}
}
