/*
 * Toggles the tablebaba animation when a new touch ray hits a Chair collider, with a one-second
 * sound. It closes by itself after three seconds and freezes the animator while
 * blast.hasHouseExploded is set. Start clears that static so each scene load begins with the
 * animator running.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class tableNew_touch : MonoBehaviour
{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;

    private void Start()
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
                //perform raycast
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("Chair"))
                    {
                        // Touches on UI or with a selected UI object return early, and that also
                        // skips the animator freeze check below for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("tablebaba", true);
                        // The 0.02 s delay in Wait keeps the close branch below from seeing
                        // doorTouched on the opening tap.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    //switch back
                    if (hit.collider.CompareTag("Chair") && doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("tablebaba", false);
                        StartCoroutine("Wait2", 1);

                    }
                }
            }
        }

        // Re-evaluated each frame, so the animator restarts whenever the flag goes false.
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

    }

    /// <summary>
    /// Resets both the flag and the bool, so the next tap reopens instead of closing.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("tablebaba", false);

    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
