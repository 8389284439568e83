/*
 * Opens and shuts the second popcorn trolley by touch, listening for the tag PopcornTrolly2 and
 * driving the animator bool named PopcornTrolly. The first new touch is raycast from the main
 * camera. A hit enables the sound and sets the bool true. Wait raises doorTouched after 0.02 s, so
 * the next tap also runs the closing branch and shuts the trolley. Otherwise AutoCloseAnim shuts
 * it after 4.5 s, and the animator is disabled while blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31PopcornTrolly2 : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances of this class. It decides whether a tap only opens the trolley or
    /// opens and then closes it.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {    
        // Resets the explosion flag so the animator runs at level start.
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

                    if (hit.collider.CompareTag("PopcornTrolly2"))
                    {
                        // Ignores taps on UI or while UI is selected. The return skips the
                        // animator sync for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("PopcornTrolly", true);
                        // Arming waits 0.02 s, so the closing check below is false on the opening
                        // tap.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    if (hit.collider.CompareTag("PopcornTrolly2") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Stopping every auto-close by name keeps an old timer from shutting the
                        // trolley later.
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
    /// Shuts the trolley 4.5 s after opening and forces the sound off, unless a closing tap has
    /// stopped this coroutine first.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("PopcornTrolly", false);
        chairSfx.enabled = false;
    }
}
