/*
 * Opens the door tagged "dr5" when a new first touch lands on it and closes it on the next tap or
 * after three seconds, using the Animator bool "door". The sound is produced by enabling the
 * AudioSource and stopping it half a second later. Closing is armed only 0.05 s after opening. The
 * close branch stops the pending automatic close by name. Static fields tie the state of all
 * B3Door5 instances together.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door5 : MonoBehaviour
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
                    if (hit.collider.CompareTag("dr5"))
                    {
                        // When the touch is over an interface element, Update returns here and the
                        // door keeps its state.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // The 0.05 s wait means the same tap fails the doorTouched test below, so
                        // the door is not opened and closed in one frame.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // Example: a tap at 0 s opens the door and arms closing at 0.05 s. A tap at 2
                    // s passes here and closes the door before the 3 s timer fires.
                    if (hit.collider.CompareTag("dr5") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        // This false is written after the true from the open branch in the same
                        // frame, so it is the value that stands.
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
                // This restarts the half-second timer that resets screentouched each time a first
                // touch ends.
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
        // The timer is measured from the opening tap, not from the last tap.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);
    }
    IEnumerator offsfx()
    {
        // This turns the sound off and clears touchedd 0.5 s after the tap that enabled it.
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }

}
