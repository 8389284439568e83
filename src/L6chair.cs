/*
 * Toggles a chair animation when a Chair1 collider is tapped. A first tap plays the sound and sets
 * Ischair, a second tap clears it, and AutoCloseAnim clears it after three seconds. The animator
 * is switched off while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

public class L6chair : MonoBehaviour
{
	public float speed;
	public bool doorTouched;
	public Animator anim;
	public AudioSource au;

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
    		if(Input.GetTouch(0).phase == TouchPhase.Began)
    		{

        		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        		RaycastHit hit;
     
        		if (Physics.Raycast (ray, out hit)) 
        		{
        	 		if(hit.collider.CompareTag("Chair1") )
        	 		{ 

        	 			// A touch over UI, or one made while a UI element is selected, ends Update
        	 			// for that frame, which also skips the animator check at the end.
        	 			if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) return;

        	 			au.enabled = true;
        	 			StartCoroutine("offsfx");
        	 			StartCoroutine("AutoCloseAnim");
        				anim.SetBool("Ischair", true);
        				StartCoroutine("Wait", 1);

    
        	 			
        	 		}

        		}
        	}
    

        	// doorTouched is set only 0.05 s after the opening tap, so that same tap cannot pass
        	// this close check.
        	if(Input.GetTouch(0).phase == TouchPhase.Began)
    		{

        		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        		RaycastHit hit;
     
        		if (Physics.Raycast (ray, out hit)) 
        		{
        	 		if(hit.collider.CompareTag("Chair1") && doorTouched == true)
        	 		{
        	 			au.enabled = true;
        	 			StartCoroutine("offsfx");
        
        	 			StopCoroutine("AutoCloseAnim");
        	 			
        	 			doorTouched = false;
        				anim.SetBool("Ischair", false);
        				StartCoroutine("Wait2", 1);
        	 		}

        		}
        	}

    	}


    	// Checked every frame, so the animator follows the flag in both directions.
    	if(blast.hasHouseExploded == true)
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
    	anim.SetBool("Ischair", false);

	}
	private IEnumerator offsfx()
	{
    	
   		// The sound stays on for one second after each tap.
   		yield return new WaitForSeconds(1f);
    	au.enabled = false;

	}
}
