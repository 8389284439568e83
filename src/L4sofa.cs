/*
 * Opens and closes a sofa animation when the player taps an object tagged Sofa, with a short sound
 * on each tap. Update raycasts from the first touch's starting point. An opening tap sets the
 * animator's sofa bool and then marks the sofa open in doorTouched after a 0.05 s delay, so that a
 * later tap takes the closing branch. AutoCloseAnim closes the sofa after 3 s unless a closing tap
 * cancels it first.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class L4sofa : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Set true by an opening tap and cleared again by offsfx half a second later.
    /// </summary>
    public static bool touchedd;
    /// <summary>
    /// Static, so all L4sofa instances share one open state.
    /// </summary>
    public static bool doorTouched;
    public Animator anim;
    public static bool screentouched;
    public AudioSource sfx;

    void Start()
    {
        // Clears the blast class's static explosion flag each time this object starts.
        blast.hasHouseExploded = false;
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                if (Physics.Raycast(ray, out RaycastHit hit))
                {
                    if (hit.collider.CompareTag("Sofa"))
                    {
                        // Taps that land on a UI element, or that come while a UI object is
                        // selected, are ignored. The return also skips the rest of Update for this
                        // frame.
                        if ((EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        else
                        {
                            touchedd = true;
                            sfx.enabled = true;
                            StartCoroutine("offsfx");
                            screentouched = true;
                            anim.SetBool("sofa", true);
                            // doorTouched becomes true only after 0.05 s, so the tap that opens
                            // the sofa cannot also fall into the closing branch below in the same
                            // frame.
                            StartCoroutine("Wait", 1);
                            StartCoroutine("AutoCloseAnim");
                        }
                    }
                    if (hit.collider.CompareTag("Sofa") && doorTouched == true)
                    {
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        // Cancels the pending 3 s auto-close, because the sofa is being closed by
                        // hand now.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("sofa", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        // When the first touch lifts, WaitScreen clears screentouched 0.5 s later.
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
        doorTouched = false;
        anim.SetBool("sofa", false);
    }
    /// <summary>
    /// Turns the sound off half a second after a tap enabled it, and also resets touchedd.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
