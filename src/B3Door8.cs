/*
 * Lets the player open and close the door tagged "dr8" by touch. A new first touch is cast as a
 * ray from the main camera. A hit on the door that is not over an interface element plays a sound
 * and sets the Animator bool "door" true. A close tap is allowed from 0.05 s later, and the door
 * closes by itself after 3 s unless such a tap stops the timer. All flags are static and shared by
 * every B3Door8 instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class B3Door8 : MonoBehaviour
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
                    if (hit.collider.CompareTag("dr8"))
                    {
                        // This filters only taps that hit the door. A touch over an interface
                        // element ends Update for the frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        //Open Anim
                        anim.SetBool("door", true);
                        // Because Wait delays doorTouched by 0.05 s, this same tap cannot satisfy
                        // the close test below.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // A closing tap passes through the open branch first. Its close steps then run
                    // after it and override the open.
                    if (hit.collider.CompareTag("dr8") && doorTouched)
                    {
                        //close sfx
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        //close anim
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        // This false replaces the true written earlier in this frame.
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
                // This resets screentouched 0.5 s after the first touch ends.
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
        // Example: opened at 0 s, the door closes at 3 s when no tap intervenes.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("door", false);
    }
    IEnumerator offsfx()
    {
        // The sound source goes off and touchedd clears 0.5 s after the tap.
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
