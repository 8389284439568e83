/*
 * Opens a door animation when the first touch lands on a collider tagged "door", closes it on the
 * next such tap or after three seconds, and plays a half-second sound per tap. Unlike the basket
 * scripts, doorTouched and screentouched are static, so all instances share them and other classes
 * can read them. screentouched becomes true on a door tap and false again half a second after any
 * first touch ends. Wait sets doorTouched 0.05 s after the tap, so the opening tap cannot pass the
 * closing check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Lnew6_DoorTouch : MonoBehaviour
{
	public float speed;
	public static bool doorTouched;
	public Animator anim;
	public static bool screentouched;
	public AudioSource sfx;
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
        	if (Input.GetTouch(0).phase == TouchPhase.Began)
        	{
        		Ray screenRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

        		RaycastHit hit;

        		if(Physics.Raycast(screenRay, out hit))
        		{
        			if (hit.collider.CompareTag("door"))
        			{
        				// Ignores touches on UI or while a UI object is selected. The return ends
        				// Update, so the touch-ended check below is skipped this frame.
        				if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current. currentSelectedGameObject != null)
        				{
             				return;
        				}
        				sfx.enabled = true;
        				StartCoroutine("offsfx");
						screentouched = true;
						anim.SetBool("door",true);
        				StartCoroutine("Wait",1);
						StartCoroutine("AutoCloseAnim");
        			
        			}
        			// Runs after the opening block in the same frame. On a closing tap the false
        			// overrides the true just set, and all named AutoCloseAnim runs stop, the new
        			// one included.
        			if (hit.collider.CompareTag("door") && doorTouched == true)
        			{
        				sfx.enabled = true;
        				StartCoroutine("offsfx");
        				Debug.Log("chair closed");
        				StopCoroutine("AutoCloseAnim");
            			doorTouched=false;
            			anim.SetBool("door",false);
						StartCoroutine("Wait2",1);
						
            			
                				
            			
        			}
        			
        			
        		}

        	}
        	
    	}
    	if (Input.touchCount > 0)
    	{
    	    // Any ended first touch, on the door or not, starts WaitScreen. Each call is a
    	    // separate coroutine, so several can be pending at once.
    	    if (Input.GetTouch(0).phase == TouchPhase.Ended)
    	    {
    	            StartCoroutine("WaitScreen");
    	    }
    	}
    }
    IEnumerator Wait ()
    {
    	yield return new WaitForSeconds(0.05f);
    	doorTouched = true;
    }
    IEnumerator Wait2 ()
    {
    	yield return new WaitForSeconds(0.05f);
    	doorTouched = false;
    }
    IEnumerator WaitScreen ()
    {
    	yield return new WaitForSeconds(0.5f);
    	screentouched = false;
    }
    IEnumerator AutoCloseAnim()
    {
    	yield return new WaitForSeconds(3f);
    	doorTouched = false;
    	anim.SetBool("door",false);

    }
    IEnumerator offsfx()
    {
    	yield return new WaitForSeconds(0.5f);
    	sfx.enabled = false;
    }
}
