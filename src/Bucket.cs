/*
 * Opens and closes the object tagged "bucket" through the Animator bool "Isbucket" when the first
 * touch of a frame begins on it, and plays the chairSfx source for half a second each time. An
 * opening tap starts three coroutines: Wait raises doorTouched after 0.02 s, soundFx mutes the
 * audio after 0.5 s, and AutoCloseAnim closes the bucket after 2 s. A tap while doorTouched is
 * true cancels the auto-close, closes at once and clears both static flags through Wait2.
 * bucketPUSH reads those flags to decide when to push. Start clears the shared
 * blast.hasHouseExploded flag, and Update keeps the Animator disabled while that flag is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;


public class Bucket : MonoBehaviour
{
    /// <summary>
    /// Static, so every Bucket instance and bucketPUSH share one value. It is true from 0.02 s
    /// after an opening tap until a closing tap or the auto-close.
    /// </summary>
    public static bool doorTouched = false;
    public static bool screentouched = false;
    public Animator anim;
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
                    if (hit.collider.CompareTag("bucket"))
                    {
                        // A touch over UI, or one made while something is selected, returns from
                        // Update. This also skips the animator check at the end of Update for this
                        // frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;

                        }

                        chairSfx.enabled = true;
                        anim.SetBool("Isbucket", true);

                        // The flag is raised by a delayed coroutine rather than set here, so the
                        // closing check below is still false for this tap and one tap cannot both
                        // open and close.
                        StartCoroutine("Wait", 1);

                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }

                    // On a closing tap the opening block above has already run this frame, so the
                    // bool goes true and then false and ends false. StopCoroutine by name stops
                    // every pending AutoCloseAnim, including the one just started.
                    if (hit.collider.CompareTag("bucket") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Isbucket", false);
                        StartCoroutine("Wait2", 1);
                    
                    }



                }//rays
            }//phase began{

        }

        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
        }
        else
        {
            anim.enabled = true;
        }
        
    }//update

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
        // Clears doorTouched but leaves screentouched set, because only Wait2 resets
        // screentouched.
        yield return new WaitForSeconds(2f);
        doorTouched = false;
        anim.SetBool("Isbucket", false);
        chairSfx.enabled = false;
    }

}
