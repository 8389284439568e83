/*
 * Opens and shuts a two-part table on tap. A touch that begins on an "Rtable" collider sets the
 * "table" bool on both animators and sets screentouched, and doorTouched follows 0.05 s later. A
 * second tap while doorTouched is true shuts the table; otherwise AutoCloseAnim shuts it after 3
 * s. Each tap switches the sound source on, and offsfx switches it off 0.5 s later. The flags are
 * static, so every instance shares one value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class L242wayTable : MonoBehaviour
{

    public float speed;
    public static bool touchedd;
    public static bool doorTouched;
    public Animator anim1;
    public Animator anim2;
    public static bool screentouched;
    public AudioSource sfx;
    void Start()
    {
        // Clears the static blast.hasHouseExploded flag each time this component starts.
        blast.hasHouseExploded = false;
    }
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
                    if (hit.collider.CompareTag("Rtable"))
                    {

                        // A tap over UI, or made while a UI object is selected, returns from
                        // Update at once, so neither branch nor the touch-end check runs this
                        // frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;
                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim1.SetBool("table", true);
                        anim2.SetBool("table", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // On a tap while open, the block above has already run this frame and
                    // restarted the timers; this block then stops every AutoCloseAnim started by
                    // name and clears the bools, so the frame ends with the table shut.
                    if ((hit.collider.CompareTag("Rtable")) && doorTouched)
                    {

                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        Debug.Log("chair closed");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim1.SetBool("table", false);
                        anim2.SetBool("table", false);
                        StartCoroutine("Wait2", 1);
                    }

                }
            }
        }
        // Any first touch that ends, wherever it lands, clears screentouched 0.5 s later.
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
    /// <summary>
    /// Shuts the table 3 s after an opening tap unless a closing tap has stopped it by name.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        doorTouched = false;
        anim1.SetBool("table", false);
        anim2.SetBool("table", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;

    }
}
