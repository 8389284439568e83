/*
 * Handles first-touch taps on a "slope" collider and publishes static flags for toool_touch_way.
 * An opening tap sets Istool and touchedd and starts a two-second auto-close. screentouched stays
 * set until 0.5 seconds after the finger lifts, and doorTouched is set 0.05 seconds after the
 * opening tap. toool_touch_way pushes a bomb only while both doorTouched and screentouched are
 * true. A tap while doorTouched is set closes the tool, and the animator is frozen while
 * blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class toool_touch : MonoBehaviour
{
    public float speed;
    public static bool doorTouched;
    public static bool touchedd;
    public Animator anim;
    public static bool screentouched;

    public AudioSource sfx;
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
                Ray toolTouch = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(toolTouch, out hit))
                {
                    if (hit.collider.CompareTag("slope"))
                    {
                        // The sound is enabled before the UI check, so a tap over a UI element
                        // still plays it even though nothing else changes.
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        // touchedd lasts only until offsfx clears it 0.5 seconds later, marking a
                        // recent opening tap for other scripts.
                        touchedd = true;
                        Debug.Log("chair opened");
                        screentouched = true;
                        anim.SetBool("Istool", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // Runs on the same tap as the opening branch when doorTouched is already true.
                    // It stops all name-started AutoCloseAnim routines, including the new one, and
                    // resets Istool. Wait and Wait2 both take 0.05 seconds, so the last one to
                    // finish sets doorTouched.
                    if (hit.collider.CompareTag("slope") && doorTouched == true)
                    {
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Istool", false);
                        StartCoroutine("Wait2", 1);

                    }
                }
            }
        }
        // Touch end starts the 0.5-second timer that clears screentouched, which closes the window
        // in which toool_touch_way can push.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                StartCoroutine("WaitScreen");
            }
        }
        // The animator is switched back on whenever the shared explosion flag is false.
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
        yield return new WaitForSeconds(0.05f);
        doorTouched = true;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = false;
    }
    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(0.5f);
        screentouched = false;
    }

    /// <summary>
    /// Closes the tool and clears doorTouched two seconds after opening, which also stops
    /// toool_touch_way from pushing.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2f);
        doorTouched = false;
        anim.SetBool("Istool", false);
    }

    /// <summary>
    /// Also clears touchedd, so that flag lasts only as long as the tap sound.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
