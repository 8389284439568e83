/*
 * Tapping a collider tagged slope raises the slope animation and sets the static sloped flag,
 * which slopePush reads to choose its push strength. A second tap lowers it and clears the flag.
 * Otherwise a three-second auto-close lowers the animation. doorTouched, set 0.02 s after the
 * raising tap, tells a first tap from a second one, and the animator freezes while
 * blast.hasHouseExploded is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class slope_touch : MonoBehaviour
{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;
    /// <summary>
    /// Static, so it is shared by every instance and read from other classes without a reference.
    /// </summary>
    public static bool sloped;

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

                    if (raycastHit.collider.CompareTag("slope"))

                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        StartCoroutine("AutoCloseAnim");
                        // Set before the second branch below, so on a closing tap it is briefly
                        // true and then false again within the same frame.
                        sloped = true;
                        anim.SetBool("Isslope2", true);
                        StartCoroutine("Wait", 1);
                    }

                    // Both branches run on a closing tap: the first re-raises and restarts the
                    // timers, then this one stops the auto-close and lowers the slope.
                    if (raycastHit.collider.CompareTag("slope") && doorTouched == true)

                    {
                        StopCoroutine("AutoCloseAnim");
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        sloped = false;
                        anim.SetBool("Isslope2", false);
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

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }

    /// <summary>
    /// Lowers the animation and resets doorTouched, but leaves sloped as it is.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Isslope2", false);
    }
}
