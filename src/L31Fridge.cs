/*
 * Opens and shuts a fridge by touch, reacting to the tag Fridge1 and driving the animator bool
 * named fridge. The first new touch is raycast from the main camera. A hit enables the sound and
 * starts the Wait, AutoCloseAnim and soundFx timers. Once Wait sets doorTouched, the next tap
 * closes the fridge; otherwise it closes after 4.5 s. While blast.hasHouseExploded is set, the
 * animator stays off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Fridge : MonoBehaviour
{
    /// <summary>
    /// Static, shared by all instances of this class. It marks that the fridge is open and armed
    /// for a closing tap.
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

                    if (hit.collider.CompareTag("Fridge1"))
                    {
                        // UI taps and any selected UI object cancel the tap. The return also skips
                        // the animator check for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("fridge", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    // On a closing tap the block above has just run as well. This block's false
                    // wins because it comes second.
                    if (hit.collider.CompareTag("Fridge1") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Cancels every queued auto-close, so the fridge is not closed again
                        // later.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("fridge", false);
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
    /// Example: opened at 0 s, the fridge is armed at 0.02 s, the sound stops at 0.5 s and the
    /// fridge closes at 4.5 s.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("fridge", false);
        chairSfx.enabled = false;
    }
}
