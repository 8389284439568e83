/*
 * Opens and shuts a third dustbin on touch. It listens for the tag Dustbin3 and drives the
 * animator bool named Dustbin. The first new touch is raycast from the main camera. A hit runs the
 * opening branch, which enables the sound and arms the timers. When doorTouched is already true,
 * the closing branch runs straight after it, so the bin shuts instead. AutoCloseAnim shuts it
 * after 4.5 s, and the animator is disabled while blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Dustbin2 : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances of this class. It is true from 0.02 s after an opening tap until a
    /// close.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                // Only the nearest collider is hit, so anything in front of the bin stops the tap
                // from reaching it.
                if (Physics.Raycast(ray, out hit))
                {

                    if (hit.collider.CompareTag("Dustbin3"))
                    {
                        // UI touches and a selected UI object block the tap. The return skips the
                        // explosion check for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("Dustbin", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    // On a closing tap this runs after the block above, and its false replaces
                    // that block's true.
                    if (hit.collider.CompareTag("Dustbin3") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Stops every running AutoCloseAnim started by name, so the bin is not
                        // shut a second time 4.5 s later.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Dustbin", false);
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
    /// With no closing tap, the bin shuts 4.5 s after opening and the sound is forced off.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("Dustbin", false);
        chairSfx.enabled = false;
    }
}
