/*
 * Tapping an object tagged Chair toggles the Ischair flag on the Animator of this same object,
 * fetched with GetComponent on each use. Arming takes 0.05 s, and nothing closes the chair
 * automatically, so it stays open until tapped again. The animator is enabled only while
 * blast.hasHouseExploded is false.
 */
using UnityEngine;
using System.Collections;

public class chair_touch : MonoBehaviour

{

    public float speed;
 public bool doorTouched;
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
                    GetComponent<Animator>().SetBool(

                   "Ischair", true);
                    // Arms doorTouched 0.05 s later, so the tap that opens cannot also pass the
                    // close check below.
                    StartCoroutine("Wait", 1);

                }  


               // An armed tap runs both blocks. The first sets Ischair true, then this one sets it
               // false, so the chair closes.
               if (hit.collider.CompareTag("Chair") && doorTouched == true) { 
                    doorTouched = false;
            GetComponent<Animator>().SetBool("Ischair", false);
            StartCoroutine("Wait2", 1);
                }
            }
        }
        if(blast.hasHouseExploded)
        { 
GetComponent<Animator>().enabled = false;
        }
        else
        { 
GetComponent<Animator>().enabled = true;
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
}
