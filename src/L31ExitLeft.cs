/*
 * Opens and shuts a pair of exit doors by touch. A hit on the collider tagged ExitLeft sets
 * ExitLeft on anim and ExitRight on anim1 together. The first new touch is raycast from the main
 * camera. Wait raises doorTouched 0.02 s after opening, so the next tap closes both doors;
 * otherwise AutoCloseAnim closes them after 4.5 s. The explosion flag switches off both animators.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31ExitLeft : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance of this class. It is true between the arming delay and the next
    /// close.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    /// <summary>
    /// Second door animator. It gets ExitRight alongside ExitLeft on anim, so both doors move
    /// together.
    /// </summary>
    public Animator anim1;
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
                if (Physics.Raycast(ray, out hit))
                {

                    if (hit.collider.CompareTag("ExitLeft"))
                    {
                        // A tap over UI, or while UI has a selection, is dropped. The return skips
                        // the animator sync for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("ExitLeft", true);
                        anim1.SetBool("ExitRight", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    // Runs after the opening block on a closing tap, so its false values replace
                    // the true ones set above.
                    if (hit.collider.CompareTag("ExitLeft") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("ExitLeft", false);
                        anim1.SetBool("ExitRight", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        // Both animators stop after the explosion.
        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
            anim1.enabled = false;
        }
        else
        {
            anim.enabled = true;
            anim1.enabled = true;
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
    /// Closes both doors 4.5 s after opening unless a closing tap has stopped this coroutine.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("ExitLeft", false);
        anim1.SetBool("ExitRight", false);
        chairSfx.enabled = false;
    }
}
