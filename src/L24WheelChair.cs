/*
 * Turns taps on the wheelchair into animation, sound and static flags that L24WCpush reads. A
 * touch that begins over a collider tagged "wheelchair" opens the animation, enables the sound for
 * half a second and sets screentouched; doorTouched follows 0.05 s later. It is cleared by
 * AutoCloseAnim after 2 s, or sooner by another tap while it is true. screentouched is cleared 0.5
 * s after a touch ends, so a push only counts within that window. Start resets the static
 * blast.hasHouseExploded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
public class L24WheelChair : MonoBehaviour
{
    public float speed;

    /// <summary>
    /// Set on each wheelchair tap and cleared by offsfx half a second later.
    /// </summary>
    public static bool touchedd = false;

    /// <summary>
    /// Static, so every instance and L24WCpush share one value.
    /// </summary>
    public static bool doorTouched = false;

    public Animator anim;

    public static bool screentouched = false;

    public AudioSource sfx;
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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("wheelchair"))
                    {
                        // Returning here leaves Update early, so a tap over UI also skips the
                        // close branch and the touch-ended check below.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)

                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");

                        screentouched = true;
                        anim.SetBool("wheelchair", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // Runs in the same tap after the opening branch; doorTouched is only true here
                    // if an earlier tap's Wait has already run, so tapping an open chair closes it
                    // and cancels the pending auto-close.
                    if (hit.collider.CompareTag("wheelchair"))
                    {
                        if (doorTouched == true)
                        {
                            sfx.enabled = true;
                            StartCoroutine("offsfx");
                            Debug.Log("chair closed");
                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("wheelchair", false);
                            StartCoroutine("Wait2", 1);
                        }

                    }
                }

            }

            // Evaluated on every frame with a touch, so each ended first touch starts its own
            // WaitScreen timer.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    StartCoroutine("WaitScreen");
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

    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(.5f);
        screentouched = false;
    }

    /// <summary>
    /// Stopped by name from Update when the chair is closed by tap before the 2 seconds pass.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2);
        doorTouched = false;
        anim.SetBool("wheelchair", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
