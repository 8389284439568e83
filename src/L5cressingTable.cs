/*
 * Handles taps on the dressing-tagged table. A tap plays its animation and sound and sets the
 * static doorTouched and screentouched flags that L5dtpush checks before pushing the bomb. A tap
 * not over UI opens the animation and sets doorTouched after 0.02 s. A tap while doorTouched is
 * set closes it early; otherwise the animation closes after 3 s. The animator is switched off for
 * as long as blast reports the house exploded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class L5cressingTable : MonoBehaviour {
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource au;

    // Use this for initialization
    void Start () {
        // Resets blast.hasHouseExploded when the level starts.
        blast.hasHouseExploded = false;
    }


	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0)

        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit rayhit;

                if (Physics.Raycast(ray, out rayhit))
                {
                    if (rayhit.collider.CompareTag("dressing"))
                    {
                        // Touches over UI or with a UI element selected are ignored, and the rest
                        // of this frame's Update is skipped too.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        else
                        {
                            au.enabled = true;
                            StartCoroutine(offsfx());
                            // screentouched is set right away. doorTouched follows after 0.02 s,
                            // and L5dtpush needs both.
                            screentouched = true;

                            anim.SetBool("Isdressing", true);
                            StartCoroutine("Wait", 1);

                            StartCoroutine("AutoCloseAnim");
                        }
                            
                    }

                    // When the table is already open, this branch runs right after the open branch
                    // in the same frame and reverses it.
                    if (rayhit.collider.CompareTag("dressing") && doorTouched == true)
                    {
                        au.enabled = true;
                        StartCoroutine(offsfx());
                        // Stopping by name cancels every pending AutoCloseAnim, including the one
                        // started just above.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;

                        anim.SetBool("Isdressing", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }

        // This check runs every frame, so the table freezes in its current pose while the house
        // has exploded and animates again if the flag is cleared.
        if (blast.hasHouseExploded == true)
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
    }

    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(1f);
        screentouched = false;
    }

    IEnumerator AutoCloseAnim()
    {
        // Starting the auto close turns the sound on at once. offsfx, started alongside it, turns
        // the sound off after 0.5 s.
        au.enabled = true;
        yield return new WaitForSeconds(3);
        // Clearing doorTouched with the animation ends the window in which L5dtpush can push.
        doorTouched = false;
        anim.SetBool("Isdressing", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
}
