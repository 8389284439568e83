/*
 * Opens and closes a pair of doors by setting the Isdoor bool on two animators when a new first
 * touch raycasts onto a collider tagged door. Coroutines arm the close after 0.02 seconds, silence
 * the sound after 0.5 seconds and close both doors after 3.5 seconds. A later tap, once
 * doorTouched is true, stops the auto-close and closes the doors at once. Both animators are
 * disabled while blast.hasHouseExploded is set, which holds the doors' pose.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MHdoor : MonoBehaviour
{
    /// <summary>
    /// Static, so every MHdoor shares this flag. It is separate from Desk.doorTouched.
    /// </summary>
    public static bool doorTouched;

    public Animator Ranim;
    public Animator Lanim;
    public AudioSource chairSfx;

    // Start is called before the first frame update
    void Start()
    {
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray rayi = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(rayi, out hit))
                {
                    //open
                    if (hit.collider.CompareTag("door"))
                    {
                        // Update returns here when the touch is over UI or a UI object is
                        // selected, so neither branch nor the animator toggle runs in that frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        Ranim.SetBool("Isdoor", true);
                        Lanim.SetBool("Isdoor", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                    }

                    //close
                    if (hit.collider.CompareTag("door") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Stopping by name ends every AutoCloseAnim running on this component,
                        // including the one the open branch started in this same tap.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        Ranim.SetBool("Isdoor", false);
                        Lanim.SetBool("Isdoor", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }

        ///if bomb hit
        if (blast.hasHouseExploded)
        {
            Ranim.enabled = false;
            Lanim.enabled = false;
        }
        else
        {
            Ranim.enabled = true;
            Lanim.enabled = true;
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
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(0.5f);
        chairSfx.enabled = false;
    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3.5f);
        doorTouched = false;
        Ranim.SetBool("Isdoor", false);
        Lanim.SetBool("Isdoor", false);
        chairSfx.enabled = false;
    }
}//class end
