/*
 * Handles taps on the door tagged "dr2" through the Animator bool "door". When the first touch
 * begins, a ray is cast from the main camera. A hit on the door switches the AudioSource on for
 * 0.5 s, opens the door, arms a close tap 0.05 s later and schedules an automatic close after 3 s.
 * A tap while the door is armed closes it and stops that schedule. The state sits in static
 * fields, so every B3Door2 instance shares it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door2 : MonoBehaviour
{
    public float speed;
    public static bool touchedd;
    /// <summary>
    /// This flag selects the close branch. Wait sets it shortly after opening, and a close tap or
    /// AutoCloseAnim clears it.
    /// </summary>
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
                    if (hit.collider.CompareTag("dr2"))
                    {
                        // This return leaves Update for the whole frame, so a touch on an
                        // interface element above the door neither opens nor closes it.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // The flag is set only after 0.05 s, so the close test below cannot pass
                        // in the same frame that opened the door.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // Example: a tap at 0 s opens the door and the flag turns true at 0.05 s. A
                    // tap at 1 s runs the open branch and then this one, so the door closes.
                    if (hit.collider.CompareTag("dr2") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        // This overrides the true written by the open branch earlier in the same
                        // frame.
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
                // Any ending first touch, on or off a door, clears screentouched 0.5 s later.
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
        // This runs 3 s after the opening tap unless a close tap has stopped it by name.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
