/*
 * Opens and closes the object tagged "st3" by touch through the animator bool "Isst3". An opening
 * tap enables chairSfx for 0.5 s and sets screentouched, and doorTouched follows about 0.02 s
 * later. A later tap, or AutoCloseAnim after 2 s, clears the bool. st3push reads both static flags
 * to decide when to push a bomb.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;	
public class smalltrolley3 : MonoBehaviour
{
public  static bool doorTouched;

/// <summary>
/// Set by every opening tap and cleared only in Wait2, so after AutoCloseAnim it stays true while
/// doorTouched is false.
/// </summary>
public  static bool screentouched;

	void Start()
	{
		blast.hasHouseExploded=false;
	}
    public Animator anim ;

	void Update ()
	{
			if (Input.touchCount>0) {

				if (Input.GetTouch (0).phase == TouchPhase.Began) {

			Ray ray = Camera.main.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y,0));
			RaycastHit hit;

				
			

			if (Physics.Raycast (ray, out hit)) {

				if (hit.collider.CompareTag ("st3")) {

							if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||EventSystem.current.currentSelectedGameObject != null)
								return;



							chairSfx.enabled = true;
								  anim.SetBool ("Isst3", true);
					   StartCoroutine ("Wait", 1);
					  StartCoroutine("AutoCloseAnim");
					  StartCoroutine("soundFx");
					  screentouched=true;
				  }

						  

				// With doorTouched already true, both blocks run on the same tap, so this one
				// reverses the bool just set and stops every AutoCloseAnim started by name.
				if (hit.collider.CompareTag ("st3")  && doorTouched) {
							 chairSfx.enabled = true;
							StartCoroutine("soundFx");

					StopCoroutine("AutoCloseAnim");
					
							 
					doorTouched = false;
					 anim.SetBool ("Isst3", false);
					StartCoroutine ("Wait2", 1);
				    


				}

			}

			}

	}

			  
				if (blast.hasHouseExploded) {
				anim.enabled=false;
			}
			else
			{
				anim.enabled=true;
				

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
		     screentouched= false;
    }

	IEnumerator soundFx()
	{
		
           yield return new WaitForSeconds(0.5f);
          
		  chairSfx.enabled=false;
	}

	  IEnumerator AutoCloseAnim()
        
    {
		
           // Example: a tap at t=0 gives doorTouched true at about 0.02 s, sound off at 0.5 s, and
           // closing here at 2 s.
           yield return new WaitForSeconds(2f);
           doorTouched = false;
		   anim.SetBool ("Isst3", false);
			chairSfx.enabled=false;
    }


	
	
	  public AudioSource chairSfx;
	

}
