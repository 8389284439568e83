/*
 * Opens and closes the double door tagged "dr10" on a touch, setting the "door" bool on both animR
 * and animL together so the two leaves always move as a pair. A tap plays the sound by enabling
 * the AudioSource, which is turned off again half a second later. It also starts one timer that
 * arms closing after 0.05 s and another that closes both leaves after 3 s. A later tap on the door
 * closes it at once and cancels the 3 s timer. The flags are static and shared by every B3Door10
 * instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door10 : MonoBehaviour
{
    public float speed;
    public static bool touchedd;
    /// <summary>
    /// This flag is true from 0.05 s after an opening tap until a tap or AutoCloseAnim closes the
    /// door. While it is true, a tap goes down the close branch.
    /// </summary>
    public static bool doorTouched = false;
    public Animator animR;
    public Animator animL;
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
                    if (hit.collider.CompareTag("dr10"))
                    {
                        // Interface taps are filtered only after the raycast has hit this door.
                        // Returning here skips the rest of Update for the frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        animR.SetBool("door", true);
                        animL.SetBool("door", true);
                        // The 0.05 s delay in Wait keeps doorTouched false for the check just
                        // below, so one tap cannot both open and close the door.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // On a second tap the open branch above has already set both bools to true.
                    // This branch runs after it and sets them to false, so the door ends up
                    // closing.
                    if (hit.collider.CompareTag("dr10") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        animR.SetBool("door", false);
                        animL.SetBool("door", false);
                        // Wait2 clears doorTouched again after the same 0.05 s delay that Wait
                        // uses.
                        StartCoroutine("Wait2", 1);

                    }

                }
            }
        }


        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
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
        yield return new WaitForSeconds(3f);
        // This clears doorTouched together with closing, so the next tap opens the door instead of
        // trying to close it.
        doorTouched = false;
        animR.SetBool("door", false);
        animL.SetBool("door", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
