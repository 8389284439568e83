/*
 * Opens and shuts a second fridge on touch, listening for the tag Fridge2 and driving the animator
 * bool named fridge. The first new touch is raycast from the main camera. A matching hit enables
 * the sound and sets the bool true. Wait raises doorTouched 0.02 s later, so a later tap runs the
 * closing branch too and shuts the fridge. AutoCloseAnim shuts it after 4.5 s without a tap, and
 * the animator is disabled while blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Fridge1 : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance of this class reads the same value. It is set by Wait and cleared
    /// by every close.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {    
        // Clears the shared explosion flag so the animator runs when the level starts.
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

                    if (hit.collider.CompareTag("Fridge2"))
                    {
                        // Ignores taps on UI or while UI is selected. The return skips the
                        // animator sync for the frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("fridge", true);
                        // Armed after 0.02 s, so the same tap cannot also close the fridge.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    if (hit.collider.CompareTag("Fridge2") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Stopping every running auto-close keeps a stale 4.5 s timer from firing
                        // later.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("fridge", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        // Runs every frame, so the animator tracks the explosion flag within one frame.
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
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("fridge", false);
        chairSfx.enabled = false;
    }
}
