/*
 * Opens a drawer's Ismini animation on a tap of a collider tagged Drawer that isn't over UI. A
 * later tap closes it, and otherwise it closes on its own after three seconds; each tap plays the
 * sound for one second. The static screentouched flag is true from such a tap until 0.1 s after
 * any touch ends. doorTouched, set 0.02 s after opening, tells the closing tap apart, and the
 * animator freezes while blast.hasHouseExploded is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;


public class table5 : MonoBehaviour

{
    /// <summary>
    /// Static, so every table5 instance shares one open state.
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

                    if (raycastHit.collider.CompareTag("Drawer"))

                    {

                        // The return exits Update, so a tap over UI neither opens nor closes the
                        // drawer, and the animator check is skipped that frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("Ismini", true);
                        StartCoroutine("Wait", 1);
                    }

                    // Both branches run on a closing tap. The first has just enabled the sound and
                    // restarted the timers, so this one stops the auto-close and sets Ismini
                    // false.
                    if (raycastHit.collider.CompareTag("Drawer") && doorTouched == true)

                    {   
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("Ismini", false);
                        StartCoroutine("Wait2", 1);
                    }
                }

            }

        }

        // Any touch that ends starts its own clear, including one that never touched a drawer.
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

        // A 0.1 s delay keeps screentouched up only briefly after the finger lifts.
        yield return new WaitForSeconds(0.1f);

        screentouched = false;

    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Ismini", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
