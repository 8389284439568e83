/*
 * Opens and closes an animated door when the first touch of a frame begins on a collider tagged
 * "dr1", ignoring touches that are over UI. Each tap plays the audio source for half a second. An
 * opening tap sets "Isfundoor" and, 0.02 seconds later, the doorTouched flag; a tap while that
 * flag is set closes the door, and otherwise a 3.5 second timer does. The animator is off on every
 * frame where blast.hasHouseExploded is true.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L23door1 : MonoBehaviour
{
    /// <summary>
    /// This flag belongs to each instance, unlike the static flags of the basement and book rack
    /// scripts.
    /// </summary>
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;
    void Start()
    {
       blast.hasHouseExploded = false;
    }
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
                    if (hit.collider.CompareTag("dr1"))
                    {
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        else
                        {
                            au.enabled = true;
                            StartCoroutine("offsfx");
                            anim.SetBool("Isfundoor", true);
                            StartCoroutine("Wait", 1);
                            StartCoroutine("AutoCloseAnim");
                        }

                    }
                    // This block runs after the open block on the same tap, so when the flag is
                    // set its false bool overrides the open and the door closes.
                    if (hit.collider.CompareTag("dr1") && doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("Isfundoor", false);
                        StartCoroutine("Wait2", 1);

                    }

                }
            }

        }
        if (blast.hasHouseExploded)
        {
            anim.enabled = false;

        }
        else
        {
            anim.enabled = true;
        }
    }
    /// <summary>
    /// The delay keeps the flag false during the close check on the opening frame, so the opening
    /// tap cannot also close the door.
    /// </summary>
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
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3.5f);
        doorTouched = false;
        anim.SetBool("Isfundoor", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
}
