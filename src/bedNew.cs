/*
 * Drives the Isbedup animator bool from taps on a Bed-tagged collider, ignoring touches that land
 * on UI or come while a UI object is selected. A tap opens it and plays the AudioSource for one
 * second. 0.02 s later doorTouched is set so the next tap closes it, and without one it closes
 * after three seconds. It clears blast.hasHouseExploded at start but never reads that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class bedNew : MonoBehaviour
{
     public bool doorTouched;
     public Animator anim;
    public AudioSource au;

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
                    if (hit.collider.CompareTag("Bed"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        // Started by name so that the closing branch can stop it with
                        // StopCoroutine, which only matches coroutines started by string.
                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("Isbedup", true);
                        StartCoroutine("Wait", 1);
                    }

                    if (hit.collider.CompareTag("Bed") && doorTouched == true)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("Isbedup", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        // Resumes in a later frame than the Update that started it, so the tap that opened never
        // reaches the close branch.
        doorTouched = true;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        doorTouched = false;
        anim.SetBool("Isbedup", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
