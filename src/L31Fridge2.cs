/*
 * Opens and shuts a third fridge on touch, using the tag Fridge3 and the animator bool named
 * fridge. The first new touch is raycast from the main camera. A hit enables the sound and starts
 * three timers. Wait arms doorTouched after 0.02 s, so the next tap also runs the closing branch.
 * AutoCloseAnim shuts the fridge after 4.5 s if nothing else has, and the animator is disabled
 * while blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Fridge2 : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances of this class. It is true only while the fridge is open and armed
    /// for a closing tap.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {    
        // Resets the explosion flag so the animator starts enabled.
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

                    if (hit.collider.CompareTag("Fridge3"))
                    {
                        // Drops taps over UI or while UI is selected. The early return skips the
                        // animator sync this frame.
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
                    // On a closing tap the opening block has already run. This block comes second,
                    // so the false it sets is the value that stays.
                    if (hit.collider.CompareTag("Fridge3") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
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
    /// <summary>
    /// The sound is driven by the AudioSource's enabled flag and is cut 0.5 s after each tap.
    /// </summary>
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(.5f);
        chairSfx.enabled = false;
    }
    /// <summary>
    /// Shuts the fridge 4.5 s after opening unless a closing tap has already stopped this
    /// coroutine.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("fridge", false);
        chairSfx.enabled = false;
    }
}
