/*
 * Tapping an object tagged Case toggles the Iscase animator flag. A sound plays for 1 s, and the
 * object closes itself after 3 s if no closing tap comes. Start stores this component in the
 * static instance and resets ThreeBlast1.hasHouseExploded. The animator is never disabled by this
 * script.
 */
using UnityEngine;
using System.Collections;

public class case_touch11 : MonoBehaviour {
	public static case_touch11 instance;
    public static bool caseTouched = false;
    public AudioSource au;

    public Animator anim;
    void Start()
    {
	
		instance = this;
        ThreeBlast1.hasHouseExploded=false;
            	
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
                    // Update before either block runs.
                    if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                    {
                        return;
                       
                    }

                    au.enabled = true;
                    StartCoroutine("offsfx");


                   anim.SetBool("Iscase", true);
                   // Arms caseTouched after 0.02 s, so the opening tap does not also close the
                   // object. The flag is static, so every instance shares it.
                   StartCoroutine("Wait", 1);

                    StartCoroutine("AutoCloseAnim");

                }

          
                // On an armed tap both blocks run. The first restarts the sound and AutoCloseAnim;
                // this one stops AutoCloseAnim and clears Iscase, so the object ends up closed.
                if (hit.collider.CompareTag("Case") && caseTouched == true) { 
 au.enabled = true;
                    StartCoroutine("offsfx");
         
                    StopCoroutine("AutoCloseAnim");
            anim.SetBool("Iscase", false);
            StartCoroutine("Wait2", 1);


                }
            }
        }

    }

    IEnumerator Wait()
    { 
       yield return new WaitForSeconds(.02f);
        caseTouched = true; 
    }

     IEnumerator Wait2()
    { 
       yield return new WaitForSeconds(.02f);
        caseTouched = false; 
    }
     /// <summary>
     /// Closes the object after 3 s unless a closing tap stops this coroutine first.
     /// </summary>
     IEnumerator AutoCloseAnim()
    { 
       yield return new WaitForSeconds(3f);
        caseTouched = false;
            anim.SetBool("Iscase", false);
    }

     IEnumerator offsfx()
    { 
       yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
