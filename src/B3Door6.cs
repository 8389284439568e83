/*
 * Drives the door tagged "dr6" from touch input. Update raycasts each new first touch from the
 * main camera. A hit outside the interface sets the Animator bool "door" true, switches on the
 * AudioSource for 0.5 s and starts a 0.05 s arm timer and a 3 s auto-close. A later tap while
 * armed closes the door and stops the auto-close. The state is held in static flags shared across
 * every B3Door6 instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door6 : MonoBehaviour
{
    public float speed;
    public static bool touchedd;
    /// <summary>
    /// This is the armed flag. A tap reaches the close branch only while it is true.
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
                    if (hit.collider.CompareTag("dr6"))
                    {
                        // The interface test applies only to door hits. Returning here also skips
                        // the touch-end check at the bottom of Update for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // Delaying the arm by 0.05 s keeps the close test below false for the
                        // opening tap itself.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // Reached on a second tap after the open branch has already run. The close
                    // steps below run last and so decide the door's state.
                    if (hit.collider.CompareTag("dr6") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        // This disarms closing, so the next tap starts a fresh open.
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
                // The reset timer starts whenever the first touch ends, wherever it was.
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
        // Example: with no second tap, a door opened at 1 s closes at 4 s.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);

    }
    IEnumerator offsfx()
    {
        // The sound is stopped half a second after each tap by disabling its source.
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
