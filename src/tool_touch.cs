/*
 * Toggles a tool animation when the first touch begins on a "slope" collider that is not under UI.
 * An opening tap plays the sound for one second, sets Istool and starts a three-second auto-close.
 * Wait then sets the static doorTouched after 0.02 seconds, so a later tap closes the tool at
 * once. Start resets blast.hasHouseExploded, and the animator is frozen while that flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class tool_touch : MonoBehaviour
{
    public static bool doorTouched;

    public Animator anim;
    public AudioSource au;

    // Start is called before the first frame update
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
                Ray toolTouch = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(toolTouch, out hit))
                {
                    if (hit.collider.CompareTag("slope"))
                    {
                        // UI taps end Update early, which also skips the explosion check for that
                        // frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("Istool", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // With doorTouched already true the same tap also reaches this block and
                    // reverses the opening. Wait and Wait2 both finish after 0.02 seconds, so
                    // which one writes doorTouched last decides its final value. StopCoroutine by
                    // name halts every AutoCloseAnim started by name, including the one started
                    // just above.
                    if (hit.collider.CompareTag("slope") && doorTouched == true)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        doorTouched = false;
                        anim.SetBool("Istool", false);
                        StartCoroutine("Wait2", 1);
                        StopCoroutine("AutoCloseAnim");
                    }
                }
            }
        }
        // Re-evaluated every frame, so clearing hasHouseExploded re-enables the animator.
        if (blast.hasHouseExploded == true)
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

    /// <summary>
    /// Automatically closes the tool three seconds after opening unless a closing tap has stopped
    /// this routine.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {  
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Istool", false);
    }   

    /// <summary>
    /// Turning the AudioSource off after one second ends the tap sound.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
