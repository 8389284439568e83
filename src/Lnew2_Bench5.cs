/*
 * Opens and closes an animated bench when the first touch begins on a collider tagged "5". An
 * opening tap sets the Animator bool "bench" true, plays the sound for 0.5 s and sets the static
 * doorTouched 0.05 s later. A further tap while doorTouched is true sets the bool false; otherwise
 * AutoCloseAnim closes the bench after 3 s. Taps over a UI object, or made while a UI object is
 * selected, are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Lnew2_Bench5 : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Static, so every instance of this class shares it; while it is true, a tap on the bench
    /// closes it.
    /// </summary>
    public static bool doorTouched;
    public Animator anim;
    public static bool screentouched;
    public AudioSource sfx;
    void Start()
    {
        blast.hasHouseExploded = false;
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);


                RaycastHit hit;
                // The hit is never compared with this object, so each instance reacts to any
                // collider tagged "5".
                if (Physics.Raycast(ray, out hit))
                {

        if (hit.collider.CompareTag ("5"))
                    {
                           if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                          // Leaves Update entirely, so the closing block is also skipped this
                          // frame.
                          return;
                               }
                        sfx.enabled = true;
                              StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("bench", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                      
                    
                     
                    }
                            
                // The opening block has already set the bool true on this tap, so setting it false
                // here, afterwards, leaves the bench closed.
                if (hit.collider.CompareTag ("5") == true && doorTouched== true)
                    {
                           sfx.enabled = true;
                              StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                    anim.SetBool("bench", false);
                     StartCoroutine("Wait2", 1);
                      
                    }
                           
                }
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                // Runs on any touch end, so screentouched drops to false 0.5 s after any lift.
                StartCoroutine("WaitScreen");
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
    IEnumerator WaitScreen()
    {

        yield return new WaitForSeconds(0.5f);

        screentouched = false;



    }
    IEnumerator AutoCloseAnim()
    {

        yield return new WaitForSeconds(3f);
       
          
           
        
        doorTouched = false;
        anim.SetBool("bench", false);
       

    }
    IEnumerator offsfx()
    {

        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;


    }
}
