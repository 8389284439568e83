/*
 * Runs the door tagged "dr7": a tap that begins on it opens it through the Animator bool "door",
 * and another tap or a 3 s timer closes it. A tap enables the AudioSource to sound, and offsfx
 * disables it again half a second later. Closing by tap is possible only from 0.05 s after
 * opening, when Wait sets doorTouched. The flags are static, so every B3Door7 instance reads and
 * writes the same state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door7 : MonoBehaviour
{
    public float speed;
    public static bool touchedd;
    public static bool doorTouched = false;
    public Animator anim;
    public static bool screentouched = false;
    public AudioSource sfx;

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
                    if (hit.collider.CompareTag("dr7"))
                    {
                        // This skips taps landing over an interface element. The return ends the
                        // frame's Update, so nothing below runs.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // doorTouched is still false when the close check below runs in this
                        // frame. It turns true only 0.05 s later.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // Example: a tap at 0 s opens the door and doorTouched turns true at 0.05 s. A
                    // tap at 0.5 s then comes through here and closes the door.
                    if (hit.collider.CompareTag("dr7") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        // StopCoroutine by name has just cancelled every pending AutoCloseAnim, so
                        // no automatic close follows this manual one.
                        doorTouched = false;
                        anim.SetBool("door", false);
                        StartCoroutine("Wait2", 1);

                    }

                }
            }
        }


        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // The first touch ending schedules screentouched to clear after 0.5 s.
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
        // This fires three seconds after opening unless a close tap stopped it first.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);
    }

    IEnumerator offsfx()
    {
        // Disabling the AudioSource 0.5 s after a tap ends the sound and lets the next tap's
        // enable take effect.
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
