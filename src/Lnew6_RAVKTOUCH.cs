using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Opens a table animation through the Ismini flag when the first touch lands on a collider tagged
/// "Table". It closes it on the next such tap or after three seconds, and plays a one-second sound
/// per tap. doorTouched is the open flag, raised by Wait 0.02 s after the tap so the opening tap
/// cannot also close it. The Animator is disabled while the shared blast.hasHouseExploded flag is
/// set, and Start clears that flag.
/// </summary>
public class Lnew6_RAVKTOUCH : MonoBehaviour
{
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
        	if (Input.GetTouch(0).phase == TouchPhase.Began)
        	{
        		Ray screenRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

        		RaycastHit hit;

        		if(Physics.Raycast(screenRay, out hit))
        		{
        			if (hit.collider.CompareTag("Table"))
        			{
        				// Touches over UI, or with a UI object selected, leave Update at once,
        				// skipping the Animator update below for that frame.
        				if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current. currentSelectedGameObject != null)
        				{
             				return;
        				}
        				au.enabled = true;
        				StartCoroutine("offsfx");
						StartCoroutine("AutoCloseAnim");

						anim.SetBool("Ismini",true);
        				StartCoroutine("Wait",1);
        			
        			}
        			// In a closing tap's frame the opening block has just run. This block's false
        			// replaces its true, and StopCoroutine ends every named AutoCloseAnim, the
        			// fresh one as well.
        			if (hit.collider.CompareTag("Table") && doorTouched == true)
        			{
        				au.enabled = true;
        				StartCoroutine("offsfx");
            			doorTouched=false;
            			StopCoroutine("AutoCloseAnim");
        				anim.SetBool("Ismini",false);
						StartCoroutine("Wait2",1);
						
            			
                				
            			
        			}
        			
        			
        		}

        	}
        	
    	}
    	if(blast.hasHouseExploded)
        {
             anim.enabled = false;
        }
        else
        {
             anim.enabled = true;
        }
    }
    IEnumerator Wait ()
    {
    	yield return new WaitForSeconds(0.02f);
    	doorTouched = true;
    }
    IEnumerator Wait2 ()
    {
    	yield return new WaitForSeconds(0.02f);
    	doorTouched = false;
    }
    IEnumerator AutoCloseAnim()
    {
    	yield return new WaitForSeconds(3f);
    	doorTouched = false;
    	anim.SetBool("Ismini",false);

    }
    IEnumerator offsfx()
    {
    	yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
