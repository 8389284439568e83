/*
 * Opens and closes a sofa animation when a touch lands on an object tagged c2. An opening tap
 * plays the chair sound, sets the Animator bool sofa and starts timers that arm doorTouched after
 * 0.02 s, mute the sound after 0.5 s and close the sofa after 4.5 s. A later tap while doorTouched
 * is armed closes it early. The Animator is disabled while blast.hasHouseExploded is set, which
 * Start clears.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
public class Sofa_2 : MonoBehaviour
{
    public Animator anim;
    /// <summary>
    /// Static, so every Sofa_2 in the scene shares these flags.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;

    public AudioSource chairSfx;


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

                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("c2"))
                    {


                        // Touches over UI or while a UI element is selected are ignored, and the
                        // return also skips the Animator toggle below for that frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {

                            return;
                        }

                        chairSfx.enabled = true;
                        anim.SetBool("sofa", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;


                    }
                    // doorTouched is only set by Wait after its delay, so the opening tap cannot
                    // also close the sofa in the same frame.
                    if (hit.collider.CompareTag("c2"))
                    {
                        if (doorTouched)
                        {

                            chairSfx.enabled = true;
                            StartCoroutine("soundFx");
                            // Stops every pending auto-close so it cannot fire after this manual
                            // close.
                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("sofa", false);
                            StartCoroutine("Wait2", 1);

                        }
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


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = true;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
        screentouched = false;
    }


    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(0.5f);
        chairSfx.enabled = false;

    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);

        doorTouched = false;
        anim.SetBool("sofa", false);
        chairSfx.enabled = false;


    }
}
