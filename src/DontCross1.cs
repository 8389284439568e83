/*
 * Opens and closes an animated object on tap through the Animator bool Isd1. A tap starting on the
 * d1 collider sets the bool, and Wait arms the static doorTouched flag 0.02 seconds later. A tap
 * while armed clears the bool; otherwise AutoCloseAnim clears it after 2.5 seconds. soundFx turns
 * the audio source off half a second after each tap. The Animator is disabled while
 * blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DontCross1 : MonoBehaviour
{
    public static bool doorTouched;
    public Animator anim;
    public AudioSource chairSfx;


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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit Hit;
                if (Physics.Raycast(ray, out Hit))
                {
                    if (Hit.collider.CompareTag("d1"))
                    {
                        // Taps over UI return here, so they reach neither branch and skip this
                        // frame's explosion check.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;
                        chairSfx.enabled = true;
                        anim.SetBool("Isd1", true);
                        // doorTouched is set only after Wait's delay, so the closing check below
                        // stays false on the tap that opened the object.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");

                    }

                    // A closing tap also passes through the opening block above first;
                    // StopCoroutine then cancels the AutoCloseAnim it restarted.
                    if (Hit.collider.CompareTag("d1") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Isd1", false);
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
        yield return new WaitForSeconds(0.02f);
        doorTouched = true;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(0.5f);
        chairSfx.enabled = false;
    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2.5f);
        doorTouched = false;
        anim.SetBool("Isd1", false);
        chairSfx.enabled = false;
    }
}
