/*
 * Toggles a tool animation when the first touch begins on a collider tagged "slope". An opening
 * tap plays the sound for 0.5 seconds, briefly swaps bc for bc2, sets the animator's Istool flag
 * and starts a two-second auto-close. Short timers then set doorTouched, so a later tap on the
 * same collider closes the tool at once. Lifting the finger clears screentouched after 0.1
 * seconds. Start resets blast.hasHouseExploded and registers the instance, and the animator is
 * frozen while the house has exploded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class toolTouch : MonoBehaviour
{
    public static toolTouch instance = null;
    public bool doorTouched;

    public Animator anim;
    public bool screentouched;
    public BoxCollider bc;
    public BoxCollider bc2;
    public AudioSource au;
    // Start is called before the first frame update
    void Start()
    {
        blast.hasHouseExploded = false;
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray toolTouch = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(toolTouch, out hit))
                {
                    if (hit.collider.CompareTag("slope"))
                    {
                        // Taps over a UI element, or while a UI object is selected, are ignored.
                        // The return also skips the touch-end and explosion checks for that frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        // bc is off and bc2 on only until Wait runs 0.01 seconds later and
                        // restores them.
                        bc.enabled = false;
                        bc2.enabled = true;
                        anim.SetBool("Istool", true);
                        StartCoroutine("Wait", 1);
                        screentouched = true;
                        StartCoroutine("AutoCloseAnim");
                    }
                    // Both branches run on the same tap when doorTouched is already true, so this
                    // block undoes the opening just done above. StopCoroutine by name also stops
                    // the AutoCloseAnim started a moment earlier. Wait then sets doorTouched at
                    // 0.01 seconds and Wait2 clears it at 0.02, so a closing tap ends with
                    // doorTouched false.
                    if (hit.collider.CompareTag("slope") && doorTouched == true)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Istool", false);
                        StartCoroutine("Wait2", 1);   
                    }
                }
            }
        }
        // The end of the touch only schedules clearing screentouched, so it stays true for 0.1
        // seconds after the finger lifts.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                StartCoroutine("WaitScreen");
            }
        }
        // This check runs every frame, so the animator resumes as soon as the shared flag is
        // cleared again.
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
        yield return new WaitForSeconds(0.01f);
        doorTouched = true;
        bc.enabled = true;
        bc2.enabled = false;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }
    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(0.1f);
        screentouched = false;
    }

    /// <summary>
    /// If no closing tap stops it, the tool closes on its own 2 seconds after opening.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2f);
        doorTouched = false;
        anim.SetBool("Istool", false);
    }

    /// <summary>
    /// Disabling the AudioSource after 0.5 seconds cuts the clip that enabling it started.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
}
