/*
 * Toggles the "Iscprd" animator bool when the first touch of a frame hits an object tagged "cprd",
 * with a sound on every tap. An opening tap sets doorTouched after 0.05 s, so the next tap on it
 * closes it. AutoCloseAnim closes it after 2 s unless a closing tap stops it first. This script
 * does not read or reset the blast flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class cprd_touch : MonoBehaviour
{
    public bool doorTouched;
    public float speed;

    public Animator anim;
    public AudioSource au;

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
                    
                    if (hit.collider.CompareTag("cprd"))
                    {

                        // Returning here ignores the tap completely when it lands on UI over the
                        // shelf.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            //exit function if clicked on UI
                            return;
                        }
                        
                        Debug.Log("shelf opened");
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("Iscprd", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");

                        
                    }

                    // In the opening frame doorTouched is still false, because Wait delays it 0.05
                    // s, so the same tap cannot close the shelf.
                    if (hit.collider.CompareTag("cprd") && doorTouched)
                    {
                       au.enabled = true;
                        StartCoroutine("offsfx");
                       // Stopping by name cancels every pending AutoCloseAnim, so an earlier 2 s
                       // timer cannot reset the shelf later.
                       StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("Iscprd", false);

                            StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(.05f);

        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(.05f);

        doorTouched = false;
    }

    /// <summary>
    /// Example: a tap at 0 s arms doorTouched at 0.05 s, turns the sound off at 1 s and closes the
    /// shelf at 2 s.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2);

        doorTouched = false;
        anim.SetBool("Iscprd", false);

    }
IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1);

        au.enabled = false;
    }
}
