/*
 * Tapping an object tagged Chair toggles the Ischair animator flag. A touch over UI is ignored, a
 * sound plays for 1 s, and AutoCloseAnim closes the object after 3 s if no closing tap comes. The
 * animator is enabled only while the static blast.hasHouseExploded is false, and Start resets that
 * flag.
 */
using UnityEngine;
using System.Collections;

public class chair_t : MonoBehaviour

{

 public bool doorTouched;
 public Animator anim;

 public AudioSource au;
    void Start()
    {
        
        blast.hasHouseExploded=false;
    }
    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
          Ray ray =  Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        RaycastHit hit;
            if(Physics.Raycast(ray , out hit))
            {
                if(hit.collider.CompareTag("Chair"))
                {
                    // A touch over UI, or any tap while a UI object is selected, returns from
                    // Update, skipping both blocks and the animator update for that frame.
                    if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                    {
                        return;
                       
                    }



                    au.enabled = true;
                    StartCoroutine("offsfx");
                    StartCoroutine("AutoCloseAnim");


                    anim.SetBool("Ischair", true);
                    // Arms doorTouched 0.02 s later, so this same tap cannot also pass the close
                    // check below.
                    StartCoroutine("Wait", 1);

                }  


               // On an armed tap the opening block has already run. This block clears doorTouched,
               // stops the AutoCloseAnim just started and sets Ischair false, so the chair ends up
               // closed.
               if (hit.collider.CompareTag("Chair") && doorTouched == true) { 
                    au.enabled = true;
                    StartCoroutine("offsfx");
                    doorTouched = false;
                    StopCoroutine("AutoCloseAnim");
            anim.SetBool("Ischair", false);
            StartCoroutine("Wait2", 1);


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

    IEnumerator Wait()
    { 
       yield return new WaitForSeconds(.02f);
        doorTouched = true; 
    }

     IEnumerator Wait2()
    { 
       yield return new WaitForSeconds(.02f);
        doorTouched = false; 
    }
     /// <summary>
     /// Closes the chair after 3 s unless a closing tap stops this coroutine first.
     /// </summary>
     IEnumerator AutoCloseAnim()
    { 
       yield return new WaitForSeconds(3f);
        doorTouched = false;
            anim.SetBool("Ischair", false);
    }

     /// <summary>
     /// Each tap restarts this coroutine, so overlapping taps can turn the sound off 1 s after an
     /// earlier tap.
     /// </summary>
     IEnumerator offsfx()
    { 
       yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
