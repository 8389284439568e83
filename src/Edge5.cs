/*
 * A tap beginning on a collider tagged "b5" opens an object through the Animator bool "Isb5" and
 * plays a short sound. Tapping again closes it. Coroutines turn the sound off after 0.5 s and
 * close the object automatically after 3.5 s. Start clears blast.hasHouseExploded, and Update
 * disables the animator whenever that flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Edge5 : MonoBehaviour
{
    /// <summary>
    /// Static, so one value serves every Edge5 instance. True means the next tap closes.
    /// </summary>
    public static bool doorTouched = false;
    public Animator anim;
    public AudioSource chairSfx;
    void Start()
    {
        blast.hasHouseExploded = false;

    }
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray worldRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(worldRay, out hit))
                {
                    if (hit.collider.CompareTag("b5"))
                    {
                        // The early return skips the animator toggle at the end of Update for this
                        // frame too.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("Isb5", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                    }
                    // Wait raises the flag after 0.02 s, so the opening tap fails here. On a later
                    // tap both blocks run, and this one sets "Isb5" back to false.
                    if (hit.collider.CompareTag("b5") && doorTouched == true)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Isb5", false);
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
        yield return new WaitForSeconds(3.5f);
        doorTouched = false;
        anim.SetBool("Isb5", false);
        chairSfx.enabled = false;
    }
}
