/*
 * Opens and shuts a second dustbin by touch, using the same animator bool as the other bins but
 * reacting to the tag Dustbin2. A new first touch is raycast from the main camera. A matching hit
 * opens the bin, starts the sound and arms Wait, AutoCloseAnim and soundFx. Once Wait has raised
 * doorTouched, a second tap closes the bin; otherwise it closes itself after 4.5 s. The animator
 * is disabled whenever blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Dustbin1 : MonoBehaviour
{
    /// <summary>
    /// Static, so it is common to every instance of this class. Set 0.02 s after an opening tap and
    /// cleared by either way of closing.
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

                    if (hit.collider.CompareTag("Dustbin2"))
                    {
                        // A tap on UI, or any selected UI object, cancels the tap. The early
                        // return also skips the animator sync for this frame.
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
                    // Runs after the opening block on a closing tap. Setting the bool false here
                    // overrides the true set just above.
                    if (hit.collider.CompareTag("Dustbin2") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Dustbin", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        // Checked every frame, so the animator follows the explosion flag within one frame
        // whichever way it changes.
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
    /// Closes the bin 4.5 s after the last opening tap, unless a closing tap has already stopped
    /// this timer.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("Dustbin", false);
        chairSfx.enabled = false;
    }
}
