/*
 * Toggles an animated object tagged "cprd" by touch. A first tap sets the animator's Iscprd flag
 * and arms a three-second auto-close, and 0.02 seconds later doorTouched marks it open so a later
 * tap closes it. Each tap also enables the audio source, and offsfx turns it off one second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class benchNew : MonoBehaviour
{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;

    // Start is called before the first frame update
    void Start()
    {
        // Start clears the shared blast.hasHouseExploded flag so each scene begins with the house
        // intact.
        blast.hasHouseExploded = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit raycasthit;
                if (Physics.Raycast(raycast, out raycasthit))
                {
                    if (raycasthit.collider.CompareTag("cprd"))
                    {
                        // Taps over UI, or while a UI element is selected, return early, which
                        // also skips the close branch below.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        StartCoroutine("offsfx");

                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("Iscprd", true);
                        StartCoroutine("Wait", 1);


                    }

                    // On a tap with doorTouched true, this runs after the open branch, so its
                    // false value is the one left on the animator. StopCoroutine by name also
                    // cancels the auto-close started just above.
                    if (raycasthit.collider.CompareTag("cprd") && doorTouched == true)
                    {

                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("Iscprd", false);

                        StartCoroutine("Wait2", 1);




                    }
                }
            }
        }
    }

    IEnumerator Wait()
    {
        
        yield return new WaitForSeconds(0.02f);
        doorTouched = true;

    }
    IEnumerator Wait2()
    {
        
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }

    /// <summary>
    /// Closes the object if no closing tap arrives within three seconds.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Iscprd", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
