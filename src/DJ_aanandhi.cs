/*
 * Opens and closes the aanandhi object's animation when it is tapped. A tap only opens it while
 * DJ.OFF is true; at any other time the tap puts the bomb in the red zone instead. An open state
 * closes on a second tap or by itself after 3 seconds. The static doorTouched and screentouched
 * flags it sets are what aanandhi_push checks before it pushes a bomb. Its animator is paused
 * whenever blast.hasHouseExploded is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class DJ_aanandhi : MonoBehaviour {
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;

    // Use this for initialization
    void Start () {
        blast.hasHouseExploded = false;
	}
	
	// Update is called once per frame
	void Update () {
        


        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit = new RaycastHit();

                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("aanandhi"))


                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        // With the DJ window open, the tap opens the animation. Otherwise the tap
                        // sets L32RedZone.inRedZone, which carries the same meaning as a bomb
                        // entering the red zone.
                        if (DJ.OFF) {
                            chairSfx.enabled = true;
                            anim.SetBool("dj", true);
                            // doorTouched becomes true only after 0.02 seconds. Because of this
                            // delay, the opening tap cannot also satisfy the close check below in
                            // the same frame.
                            StartCoroutine("Wait", 1);

                            StartCoroutine("AutoCloseAnim");
                            StartCoroutine("soundFx");
                            screentouched = true;
                        }
                        else
                        {
                            L32RedZone.inRedZone = true;
                        }
                       

                    }

                    // A tap made after doorTouched is already set closes the animation early.
                    // Example: open at t=0, tap again at t=1. Here AutoCloseAnim is cancelled, and
                    // Wait2 clears both flags at about t=1.02.
                    if (hit.collider.CompareTag("aanandhi") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("dj", false);
                        StartCoroutine("Wait2", 1);
                        
                    }
                }



            }
           


        }

        // Toggling the animator every frame freezes the animation once the house explodes and lets
        // it resume if the flag is cleared.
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

    /// <summary>
    /// The timed close clears doorTouched but leaves screentouched set, so aanandhi_push stops
    /// pushing because doorTouched alone is false.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {

        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("dj", false);
        chairSfx.enabled = false;
    }
}
