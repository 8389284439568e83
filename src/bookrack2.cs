/*
 * Tapping an object tagged BookRack2 toggles the Israck animator flag. A raycast from the first
 * touch opens the rack; a later tap closes it, and AutoCloseAnim shuts it after 2 seconds if no
 * closing tap comes. The animator runs only while the static blast.hasHouseExploded is false, and
 * Start resets that flag.
 */
using UnityEngine;
using System.Collections;

public class bookrack2 : MonoBehaviour
{

    public float speed;
 public bool doorTouched;
 public Animator anim;
    void Start()
    {
        
        blast.hasHouseExploded=false;}
    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
          Ray ray =  Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        RaycastHit hit;
            if(Physics.Raycast(ray , out hit))
            {
                if(hit.collider.CompareTag("BookRack2"))
                {
                    
                    StartCoroutine("AutoCloseAnim");
                    anim.SetBool("Israck", true);
                    // Wait arms doorTouched 0.05 s later, so the tap that opens the rack cannot
                    // also pass the close check below.
                    StartCoroutine("Wait", 1);

                }  


               // On an armed tap both blocks run in order. The first restarts AutoCloseAnim and
               // sets Israck true; this block then stops AutoCloseAnim by name and sets Israck
               // false, so the rack ends up closed.
               if (hit.collider.CompareTag("BookRack2") && doorTouched == true) { 
                 
                    StopCoroutine("AutoCloseAnim");
                    doorTouched = false;
            anim.SetBool("Israck", false);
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
       yield return new WaitForSeconds(0.05f);
        doorTouched = true; 
    }

     IEnumerator Wait2()
    { 
       yield return new WaitForSeconds(0.05f);
        doorTouched = false; 
    }
     IEnumerator AutoCloseAnim()
    { 
       yield return new WaitForSeconds(2f);
        doorTouched = false;
            anim.SetBool("Israck", false);
    }
}
