/*
 * Opens and closes a basement door when the player taps a collider tagged basement. A first tap
 * sets "base" on both animators, plays the sound for half a second and arms doorTouched after a
 * short delay. A tap while doorTouched is armed closes the door; otherwise AutoCloseAnim closes it
 * after three seconds. doorTouched and touchedd are static, so every instance shares them and
 * other code can read them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class Exit_level2 : MonoBehaviour
{

    public static bool doorTouched;
    public static bool touchedd;
    public Animator anim;
    public Animator anim1;
    public AudioSource sfx;
    // Use this for initialization
    void Start()
    {
        // Reset whenever this behaviour starts, so each scene load begins with the blast flag
        // false.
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
                        // The return leaves Update entirely, so a tap over UI neither opens nor
                        // closes the door.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine ("offsfx");
                        
                        anim.SetBool("base", true);
                        anim1.SetBool("base", true);

                            // doorTouched only becomes true 0.02 seconds later, so the close check
                            // below still sees false during this tap and the door is not opened
                            // and shut in the same frame.
                            StartCoroutine("Wait", 1);
                            StartCoroutine("AutoCloseAnim");
                        
                        
                    }

                    if (hit.collider.CompareTag("basement") && doorTouched == true)
                    {
                        sfx.enabled = true;
                        StartCoroutine ("offsfx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("base", false);
                        anim1.SetBool("base", false);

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
