/*
 * Makes the door tagged "dr3" open on a tap and close on a second tap or after 3 s, through the
 * Animator bool "door". The tap sound comes from enabling the AudioSource, and offsfx turns it off
 * after 0.5 s. Three coroutines started on the opening tap carry the timing: one arms the close
 * branch, one turns the sound off and one closes the door automatically. The close branch stops
 * the automatic close. Static flags are shared by every B3Door3 instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door3 : MonoBehaviour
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
                    if (hit.collider.CompareTag("dr3"))
                    {
                        // Only taps not over an interface element get past this point. The return
                        // ends the whole Update call for the frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // Arming the close branch 0.05 s later keeps this tap from also matching
                        // the close test that follows.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // This branch needs the hit and an armed flag. When a second tap sends both
                    // branches through, it runs last and closes the door.
                    if (hit.collider.CompareTag("dr3") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        // The earlier StopCoroutine by name cancels every pending AutoCloseAnim,
                        // including the one started in this same tap.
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
                // This clears screentouched half a second after the first touch ends anywhere on
                // the screen.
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
        // After three seconds open with no second tap, the door shuts and the close branch is
        // disarmed.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);

    }
    IEnumerator offsfx()
    {
        // Half a second after a tap, the sound source is disabled and touchedd is cleared
        // together.
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
