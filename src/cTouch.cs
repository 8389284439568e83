/*
 * Toggles an animation on the object tagged "slope" when the first touch of a frame hits it, with
 * a short sound on every tap. A tap sets the "Iscase" animator bool true, and caseTouched turns
 * true 0.02 s later. A later tap while caseTouched is true sets the bool back to false. If no
 * closing tap comes first, AutoCloseAnim closes it after 3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class cTouch : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every cTouch and can be read through the class name.
    /// </summary>
    public static bool caseTouched = false;
    public Animator anim;
    public AudioSource au;
    public static cTouch instance;

    // Start is called before the first frame update
    void Start()
    {
        // Assigned in Start, so it stays unset until this component's first frame begins.
        instance = this;

    }

    // Update is called once per frame
    void Update()
    {
        // Only touch index 0 is checked, and only in the frame it begins, so held or moving
        // fingers do nothing.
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
                        // The return leaves Update entirely, so a tap on UI lying over the case
                        // changes nothing.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            //exit function if clicked on UI
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("Iscase", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // On the opening tap caseTouched is still false, because Wait sets it only
                    // after 0.02 s, so this branch cannot close the case in the same frame that
                    // opened it.
                    if (hit.collider.CompareTag("slope") && caseTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        // Stopping by name cancels every running AutoCloseAnim on this component,
                        // so an older 3 s timer cannot act later.
                        StopCoroutine("AutoCloseAnim");
                            caseTouched = false;
                            anim.SetBool("Iscase", false);

                            StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);

        caseTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);

        caseTouched = false;
    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        au.enabled = false;
        caseTouched = false;
        anim.SetBool("Iscase", false);

    }
    /// <summary>
    /// Turns the sound off 0.5 s after a tap; enabling the AudioSource is what turns it on.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);

        au.enabled = false;
    }
}
