/*
 * Opens and closes a book rack by tapping it. A touch that begins on a collider tagged "BookRack",
 * and not over UI, sets the animator's "Israck" bool, plays a short sound, and starts a 2-second
 * auto-close. doorTouched is raised shortly after, so a later tap takes the close branch. The
 * static doorTouched and screentouched flags are read by Rackpush_new1 to decide when the rack may
 * push a bomb. Start also resets blast.hasHouseExploded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rack_new1 : MonoBehaviour
{
    public float speed;
    public static bool doorTouched;  //set the boolean condition
    public Animator anim;
    public static bool screentouched;  //set the boolean condition
    public AudioSource sfx;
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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);   //send raycast from touch position
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("BookRack"))
                    {

                        // Touches over UI, or while a UI element is selected, are dropped, so
                        // tapping buttons on top of the rack does not move it.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("Israck", true);  // set the condition for true
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // This branch runs only once Wait has raised doorTouched, 0.05 s after an
                    // opening tap. It closes the rack and cancels the pending auto-close.
                    if (hit.collider.CompareTag("BookRack"))
                    {
                        if (doorTouched)
                        {
                            sfx.enabled = true;
                            StartCoroutine("offsfx");
                            Debug.Log("chair closed");
                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;   //condition set false
                            anim.SetBool("Israck", false);
                            StartCoroutine("Wait2", 1);
                        }
                    }
                }
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // Clears screentouched half a second after the finger lifts, which ends the push
                // window that Rackpush_new1 checks.
                StartCoroutine("WaitScreen");
            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = true;



    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = false;
    }
    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(0.5f);
        screentouched = false;
    }
    IEnumerator AutoCloseAnim()
    {
        // This auto-close is 2 seconds, shorter than the 3 seconds used by the bench and sofa
        // scripts.
        yield return new WaitForSeconds(2);
        doorTouched = false;   //condition set false
        anim.SetBool("Israck", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
    }
}
