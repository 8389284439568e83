/*
 * Tapping an object tagged Case toggles the Iscase animator flag. A sound plays for 0.5 s, and the
 * object closes itself after 3 s if no closing tap comes. The state is published through static
 * flags: close and lockerClosed track whether it is shut, and touchedd marks a fresh opening tap.
 * The animator runs only while blast.hasHouseExploded is false, and Start resets that flag.
 */
using UnityEngine;
using System.Collections;

public class case_touch : MonoBehaviour {

	public static case_touch instance;
    public static bool caseTouched = false;
    public static bool touchedd;
    public AudioSource au;
    public  static bool close;
    public Animator anim;
	public static bool lockerClosed;
    void Start()
    {
		
		instance = this;
        blast.hasHouseExploded=false;
    }
    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.CompareTag("Case"))
                {
                    // A touch over UI, or any tap while a UI object is selected, returns from
                    // Update before either block.
                    if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                    {
                        return;
                       
                    }



                    // touchedd is cleared both by Wait after 0.02 s and by offsfx after 0.5 s, so
                    // it stays true only briefly.
                    touchedd = true ;
                    au.enabled = true;
                    StartCoroutine("offsfx");
                   anim.SetBool("Iscase", true);
                    StartCoroutine("Wait", 1);

                    StartCoroutine("AutoCloseAnim");
                    // These flags are reset on every Case tap. On an armed tap the block below
                    // runs right after and sets them true again, so readers see the closed state.
                    close = false;
					lockerClosed = false;
                }

              
                // caseTouched is not cleared in this block; Wait2 clears it 0.02 s later.
                if (hit.collider.CompareTag("Case") && caseTouched == true) { 
                 close=true;
                    au.enabled = true;
                    StartCoroutine("offsfx");
                    StopCoroutine("AutoCloseAnim");
                    anim.SetBool("Iscase", false);
                    StartCoroutine("Wait2", 1);
					lockerClosed = true;

                }
            }
        }
       if(blast.hasHouseExploded )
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
       yield return new WaitForSeconds(.02f);
        caseTouched = true; 
        touchedd = false;
    }

     IEnumerator Wait2()
    { 
       yield return new WaitForSeconds(.02f);
        caseTouched = false; 
    }
     /// <summary>
     /// With no closing tap, this closes the object after 3 s and sets lockerClosed, but close
     /// stays false.
     /// </summary>
     IEnumerator AutoCloseAnim()
    { 
       yield return new WaitForSeconds(3f);
        caseTouched = false;
        anim.SetBool("Iscase", false);
		lockerClosed = true;
    }

     IEnumerator offsfx()
    { 
       yield return new WaitForSeconds(0.5f);
        au.enabled = false;
        touchedd = false;
    }
}
