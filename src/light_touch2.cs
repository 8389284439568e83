/*
 * Taps on an object tagged "slope" toggle the animator bool "light", with no sound. A tap sets the
 * bool true and starts AutoCloseAnim, which resets it after three seconds. A second tap within
 * that time sets it false at once, because Wait sets the static doorTouched flag 0.02 s after
 * opening.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class light_touch2 : MonoBehaviour
{


    public static bool doorTouched;
    public Animator anim;
    public static bool screentouched;
    // Use this for initialization
    void Start()
    {      

        // Clears the static explosion flag on blast whenever this object starts.
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("slope"))
                    {
                       screentouched=true;
                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("light", true);
                        StartCoroutine("Wait", 1);
                    }
                    // This block runs only on a later tap, since doorTouched becomes true only
                    // after Wait's delay. It stops the auto-close timers so they cannot reset the
                    // bool after this manual close.
                    if (hit.collider.CompareTag("slope") && doorTouched == true)
                    {
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("light", false);
                        StartCoroutine("Wait2", 1);
                    }

                   

                }
            }
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                StartCoroutine("WaitScreen");
            }
        }
    }


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }

    IEnumerator WaitScreen()
    {
        // screentouched clears 0.1 s after each touch ends.
        yield return new WaitForSeconds(0.1f);
        screentouched = false;

    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        doorTouched = false;
        anim.SetBool("light", false);

    }
}
