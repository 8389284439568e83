/*
 * Opens and closes a pair of animated basement doors when the first touch of a frame begins on a
 * collider tagged "basement", ignoring touches that are over UI. Each tap plays the door sound for
 * half a second and sets the "base" bool on both animators. Shortly after an opening tap, the
 * static doorTouched flag is set; a later tap while that flag is set closes the doors, and
 * otherwise a 3 second timer closes them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L23BaseExit : MonoBehaviour
{
    /// <summary>
    /// Both flags are static, so every instance of this component shares them; touchedd stays true
    /// from a tap until the sound timer ends half a second later.
    /// </summary>
    public static bool doorTouched, touchedd;
    public Animator anim;
    public Animator anim1;
    public AudioSource sfx;
    void Start()
    {
        // Resets the shared blast.hasHouseExploded flag each time this component starts.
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


                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("basement"))
                    {
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        else
                        {
                            touchedd = true;
                            sfx.enabled = true;
                            StartCoroutine("offsfx");
                            anim.SetBool("base", true);
                            anim1.SetBool("base", true);
                            StartCoroutine("Wait", 1);
                            StartCoroutine("AutoCloseAnim");
                        }

                    }
                    // On a tap while doorTouched is already set, this block runs after the open
                    // block above in the same frame, so its false bools win and the doors close.
                    if (hit.collider.CompareTag("basement") && doorTouched)
                    {
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("base", false);
                        anim1.SetBool("base", false);
                        StartCoroutine("Wait2", 1);

                    }

                }
            }

        }
    }
    /// <summary>
    /// The 0.02 second delay keeps the flag false during the close check on the frame of the
    /// opening tap, so a single tap cannot both open and close the doors.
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
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("base", false);
        anim1.SetBool("base", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }

}
