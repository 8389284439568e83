/*
 * Opens and closes the door whose collider is tagged "dr1" when the first touch begins on it. It
 * drives the Animator bool "door" and plays a short sound by enabling the AudioSource for half a
 * second. An opening tap starts timers that arm the close branch after 0.05 s and close the door
 * by themselves after 3 s. A later tap on the same door takes the close branch and cancels that
 * auto-close timer. All flags are static, so every B3Door1 instance shares them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door1 : MonoBehaviour
{
    public float speed;
    public static bool touchedd;
    public static bool doorTouched = false;
    public Animator anim;
    public static bool screentouched = false;
    public AudioSource sfx;

    // Use this for initialization
    void Start ()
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
                    if (hit.collider.CompareTag("dr1"))
                    {
                        // This is checked only once the door has been hit. The return ends Update
                        // for the whole frame, so a tap on an interface element lying over the
                        // door does nothing.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // doorTouched becomes true 0.05 s later rather than here, so the close
                        // check below still sees false during this same tap and the door does not
                        // shut in the frame it opened.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    if (hit.collider.CompareTag("dr1") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        // StopCoroutine by name stops every running AutoCloseAnim on this
                        // component, including the one the open branch started a moment ago in
                        // this same tap.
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
        // Example: a door opened at 0 s and not tapped again closes at 3 s.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        // The AudioSource is switched back off 0.5 s after each tap, so the next tap's enable is a
        // change again.
        sfx.enabled = false;
        touchedd = false;
    }

}
