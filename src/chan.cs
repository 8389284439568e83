/*
 * Toggles the "fun" animator bool when the first touch of a frame hits an object tagged "chimney",
 * with a sound on each tap. The first tap opens it and sets doorTouched 0.02 s later, and a second
 * tap closes it. Otherwise AutoCloseAnim closes it after 3 s. Every frame the Animator is switched
 * off while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class chan : MonoBehaviour
{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;

    // Start is called before the first frame update
    void Start()
    {
        // blast.hasHouseExploded is reached through the type, so it is static and would otherwise
        // keep its value across scene loads; it is cleared here, and "fun" starts false.
        blast.hasHouseExploded = false;
        anim.SetBool("fun", false);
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
                    
                    if (hit.collider.CompareTag("chimney"))
                    {
                        // Returning here also skips the Animator check at the end of Update for
                        // this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            //exit function if clicked on UI
                            return;
                        }
                        
                        au.enabled = true;
                        StartCoroutine("offsfx");
                StartCoroutine("AutoCloseAnim");
                        anim.SetBool("fun", true);
                        StartCoroutine("Wait", 1);

                    }

                    // doorTouched is still false in the frame of the opening tap, because Wait
                    // delays it by 0.02 s, so that same tap cannot close it.
                    if (hit.collider.CompareTag("chimney") && doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                            doorTouched = false;
                            // Cancels any pending 3 s auto-close so it cannot reset the animation
                            // after this manual close.
                            StopCoroutine("AutoCloseAnim");
                            anim.SetBool("fun", false);

                            StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        // A disabled Animator holds its current pose, so the chimney stays frozen after the house
        // explodes; turning it back on only happens while the flag is false.
        if(blast.hasHouseExploded) {
            anim.enabled = false;
        }
        else {
            anim.enabled = true;
        }
    }


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);

        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);

        doorTouched = false;
    }
    /// <summary>
    /// Example: a tap at 0 s turns the sound off at 0.5 s and closes the chimney at 3 s if no
    /// second tap stopped this.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        au.enabled = false;
        doorTouched = false;
        anim.SetBool("fun", false);

    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);

        au.enabled = false;
    }
}
