/*
 * Switches a lamp tagged "lamp" on and off with taps, playing a sound each time and driving the
 * animator's "Islamp" flag. The static doorTouched flag marks the lamp as lit and forcep as
 * switched on, both shared by every instance. A lit lamp goes off on a second tap or by itself
 * after 1.5 s through AutoCloseAnim, and the animator is disabled while blast.hasHouseExploded is
 * true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class lamp3 : MonoBehaviour
{

    public static bool doorTouched;
    public Animator anim;
    public static bool forcep;
    public AudioSource au;

    // Use this for initialization
    void Start()
    {
        blast.hasHouseExploded = false;//variable from bombblast
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount > 0)
        {
            //Detect player touch on screen
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    //if detected object has the tag, light will turn on
                    if (hit.collider.CompareTag("lamp"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        forcep = true;
                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("Islamp", true);
                        // Wait sets doorTouched only after 0.02 s, so it is still false when the
                        // check below runs in this Update and the tap that lit the lamp doesn't
                        // also turn it off.
                        StartCoroutine("Wait", 1);

                    }

                    //if detected object is touched again, light will turn off
                    if (hit.collider.CompareTag("lamp") && doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        forcep = false;
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("Islamp", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }

        }

        if (blast.hasHouseExploded)//when bomb blast, this variable comes into play
        {
            anim.enabled = false;
        }
        else
        {
            anim.enabled = true;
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
        yield return new WaitForSeconds(1.5f);
        forcep = false;
        doorTouched = false;
        anim.SetBool("Islamp", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1.0f);
        au.enabled = false;
    }
}
