/*
 * Toggles a sofa's Issofa animation on taps. It ignores taps that land on UI, plays the sound for
 * one second per tap and closes on its own after four seconds. It doesn't reset
 * blast.hasHouseExploded on start, but its animator still freezes while that flag is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;


public class sofa_touch : MonoBehaviour

{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;

    // Use this for initialization

    void Start()

    {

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

                    if (raycastHit.collider.CompareTag("Sofa"))

                    {
                        // The return leaves Update entirely, so for this frame the closing branch
                        // and the animator check below are skipped as well.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }


                        au.enabled = true;
                        StartCoroutine("offsfx");
                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("Issofa", true);
                        StartCoroutine("Wait", 1);
                    }

                    // Reached only after the UI check passed. The branch above has just reopened,
                    // so this one stops the auto-close and sets Issofa false, which makes the tap
                    // close the sofa.
                    if (raycastHit.collider.CompareTag("Sofa") && doorTouched == true)

                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("Issofa", false);
                        StartCoroutine("Wait2", 1);
                    }
                }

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
        // Also turns the sound off, in case it is still on at the four-second mark.
        yield return new WaitForSeconds(4f);
        au.enabled = false;
        doorTouched = false;
        anim.SetBool("Issofa", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
