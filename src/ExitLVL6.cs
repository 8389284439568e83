/*
 * Handles the same basement door as the level 2 script, with its own static flags. A tap opens
 * both animators, a second tap while armed closes them, and otherwise a three-second coroutine
 * closes them; each tap turns the sound on for half a second. It also starts noacessText on every
 * basement tap that gets past the UI check.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class ExitLVL6 : MonoBehaviour
{
    public static bool doorTouched;
    public static bool touchedd;
    public Animator anim;
    public Animator anim1;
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
                    if (hit.collider.CompareTag("basement"))
                    {
                        // Returning here also skips the noacessText call further down.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine ("offsfx");

                        anim.SetBool("base", true);
                        anim1.SetBool("base", true);

                        // The 0.02-second delay before doorTouched turns true keeps the close
                        // block below from firing on this same opening tap.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");


                    }

                    if (hit.collider.CompareTag("basement") && doorTouched == true)
                    {
                        sfx.enabled = true;
                        StartCoroutine ("offsfx");
                        // Stops the pending auto-close so it cannot run again after a manual
                        // close; the Wait2 started below then keeps doorTouched false.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("base", false);
                        anim1.SetBool("base", false);

                        StartCoroutine("Wait2", 1);
                    }
                    // Runs after both blocks, so it fires for opening and closing taps alike.
                    if (hit.collider.CompareTag("basement"))
                    {
                        StartCoroutine("noacessText");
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

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        doorTouched = false;
        anim.SetBool("base", false);
        anim1.SetBool("base", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
