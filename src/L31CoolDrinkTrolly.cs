/*
 * Opens and shuts the drink trolley by touch. The first new touch is raycast from the main camera,
 * and a hit on a collider tagged CoolDrinkTrolly sets the animator bool, enables the sound and
 * starts three timers. Wait then raises doorTouched, so the next tap closes the trolley; if no tap
 * comes, AutoCloseAnim closes it. The animator is frozen while blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31CoolDrinkTrolly : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance of this class shares it. It is true from about 0.02 s after an
    /// opening tap until something closes the trolley.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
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

                    if (hit.collider.CompareTag("CoolDrinkTrolly"))
                    {
                        // Taps over UI, or made while a UI object is selected, are ignored. The
                        // return also skips the animator sync below for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("CoolDrinkTrolly", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    // A closing tap first runs the block above as well. This block then sets the
                    // bool false and stops every AutoCloseAnim, including the one just started, so
                    // the trolley ends up closed.
                    if (hit.collider.CompareTag("CoolDrinkTrolly") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("CoolDrinkTrolly", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        if (blast.hasHouseExploded)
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
        yield return new WaitForSeconds(.02f);
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(.02f);
        doorTouched = false;
        screentouched = false;
    }
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(.5f);
        chairSfx.enabled = false;
    }
    IEnumerator AutoCloseAnim()
    {
        // Example: a tap at 0 s opens the trolley, the sound stops at 0.5 s, and with no second
        // tap the trolley closes at 4.5 s.
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("CoolDrinkTrolly", false);
        chairSfx.enabled = false;
    }
}
