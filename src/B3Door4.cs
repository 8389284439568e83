/*
 * Toggles the door tagged "dr4" by touch. A new first touch is raycast from the main camera, and a
 * hit that is not over the interface plays a sound and sets the Animator bool "door" true. Two
 * timers follow: one arms closing after 0.05 s and one closes the door after 3 s. A second tap
 * once armed closes the door and cancels the 3 s timer. The fields are static, so all B3Door4
 * instances share one state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door4 : MonoBehaviour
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
                    if (hit.collider.CompareTag("dr4"))
                    {
                        // This stops the tap only after it has been found to hit the door.
                        // Returning here skips all remaining input handling this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // Because Wait waits 0.05 s, doorTouched is still false for the close
                        // check below, so the opening tap cannot shut the door again.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // A tap reaching this branch has also just run the open branch. Setting the
                    // bool false below afterwards makes the closing win.
                    if (hit.collider.CompareTag("dr4") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        // Clearing the flag here disarms the close branch until a later opening
                        // tap arms it again.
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
                // screentouched stays true for 0.5 s after the first touch ends.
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
        // Example: opened at 2 s with no further tap, the door closes at 5 s.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);

    }
    IEnumerator offsfx()
    {
        // Sound lasts half a second after any tap, because the AudioSource is turned off here.
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
