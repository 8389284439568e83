/*
 * Lets the player open and close a hideable piece of furniture by tapping it. Update raycasts each
 * new first touch through the main camera. A Player-tagged hit plays the sound for 1.2 s, sets the
 * Animator's IsHidden flag and starts a four-second auto-close. A later tap with doorTouched set
 * closes it early.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class touchDetect : MonoBehaviour
{
    public float speed;

    public bool doorTouched = false;
    public AudioSource au;
   

    void Update ()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    if (hit.collider.CompareTag("Player"))
                    {


                        // A tap over UI, or any tap while a UI element is selected, ends the whole
                        // Update for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;




                        Debug.Log("shelf opened");
                        au.enabled = true;

                        StartCoroutine("offsfx");


                        GetComponent<Animator>().SetBool("IsHidden", true);


                        // doorTouched turns true only 0.05 s later, so the close check below fails
                        // on the opening tap itself.
                        StartCoroutine("Wait", 1);

                        StartCoroutine("AutoCloseAnim");







                    }


                    // When doorTouched is already true, the opening block above also runs on this
                    // tap, so the closing writes here come last.
                    if (hit.collider.CompareTag("Player") && (doorTouched == true))
                    {
                        StopCoroutine("AutoCloseAnim");

                        doorTouched = false;

                        GetComponent<Animator>().SetBool("IsHidden", false);



                        StartCoroutine("Wait2", 1);
                        
                        



                    }
                }

                
            }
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
        yield return new WaitForSeconds(4f);
        doorTouched = false;
        GetComponent<Animator>().SetBool("IsHidden", false);
    }


    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1.2f);
        au.enabled = false;
    }
}
