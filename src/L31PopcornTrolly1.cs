/*
 * Opens and shuts the first popcorn trolley by touch, reacting to the tag PopcornTrolly1 and
 * driving the animator bool named PopcornTrolly. The first new touch is raycast from the main
 * camera. A hit enables the sound and starts the timers. When Wait has raised doorTouched, the
 * next tap also runs the closing branch and shuts the trolley. AutoCloseAnim shuts it after 4.5 s,
 * and the animator is frozen while blast.hasHouseExploded is true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31PopcornTrolly1 : MonoBehaviour
{
    /// <summary>
    /// Static, shared by every instance of this class. It is set 0.02 s after opening and cleared
    /// by either way of closing.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {    
        // Clears the shared explosion flag so the animator runs at level start.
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

                    if (hit.collider.CompareTag("PopcornTrolly1"))
                    {
                        // UI taps, or a selected UI object, cancel the tap. The return also skips
                        // the animator sync for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("PopcornTrolly", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    // Runs after the opening block on a closing tap, so its false replaces that
                    // block's true.
                    if (hit.collider.CompareTag("PopcornTrolly1") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Cancels every queued auto-close, so the trolley is not shut again 4.5 s
                        // later.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("PopcornTrolly", false);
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


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(.02f);
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(.02f);
        doorTouched = false;
        screentouched = false;
    }
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(.5f);
        chairSfx.enabled = false;
    }
    /// <summary>
    /// Example: tapped at 0 s with no second tap, the sound stops at 0.5 s and the trolley shuts at
    /// 4.5 s.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("PopcornTrolly", false);
        chairSfx.enabled = false;
    }
}
