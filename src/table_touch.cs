/*
 * Toggles a table's Istable animation on Table-tagged taps that aren't over UI. It uses shorter
 * timings than the other toggles: doorTouched after 0.01 s, sound off after 0.5 s and auto-close
 * after 1 s. The static screentouched flag is true from such a tap until half a second after any
 * touch ends, and the animator freezes while blast.hasHouseExploded is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;


public class table_touch : MonoBehaviour

{
    /// <summary>
    /// Static, so all table_touch instances share one open state.
    /// </summary>
    public static bool doorTouched;
    public Animator anim;
    public static bool screentouched;
    public AudioSource au;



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

                Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit raycastHit;

                if (Physics.Raycast(raycast, out raycastHit))

                {

                    if (raycastHit.collider.CompareTag("Table"))

                    {
                        // Leaving Update here also skips the closing branch and the animator check
                        // for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("Istable", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // This branch plays no sound itself, but the branch above has already turned
                    // it on for the same tap, so closing also sounds.
                    if (raycastHit.collider.CompareTag("Table") && doorTouched == true)

                    {
                        // Stops the timer the branch above has just restarted, so the table
                        // doesn't close again one second later.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Istable", false);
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
        if (blast.hasHouseExploded == true)

        {

            anim.enabled = false;

        }

        else

        {

            anim.enabled = true;

        }

    }

    IEnumerator Wait()

    {

        yield return new WaitForSeconds(0.01f);

        doorTouched = true;

    }


    IEnumerator Wait2()

    {

        yield return new WaitForSeconds(0.01f);

        doorTouched = false;

    }

    IEnumerator WaitScreen()

    {

        yield return new WaitForSeconds(.5f);

        screentouched = false;

    }
    IEnumerator AutoCloseAnim()
    {
        // After one second, opening and closing are both undone, with doorTouched reset so the
        // next tap opens again.
        yield return new WaitForSeconds(1f);
        doorTouched = false;
        anim.SetBool("Istable", false);
    }

    IEnumerator offsfx()
    {
        // Half a second of sound, where most of the other touch scripts use a full second.
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
}
