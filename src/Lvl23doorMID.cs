/*
 * Toggles the middle door on tap. A touch that begins on a doorMid collider sets the door animator
 * bool, plays the sound for half a second and schedules a close after 3.5 s. A second tap, once
 * doorTouched is set, closes the door early. While L23CamAnim.retryClicked is true, the door is
 * forced shut every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Lvl23doorMID : MonoBehaviour
{

    public bool doorTouched;
    public Animator anim;
    public AudioSource au;
    // Start is called before the first frame update
    void Start()
    {
        // Start clears blast.hasHouseExploded.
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
                    if (hit.collider.CompareTag("doorMid"))
                    {
                        // Returning here also skips the retry checks below for that frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        anim.SetBool("door", true);
                         au.enabled=true;
						this.StartCoroutine(offsfx());
						
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // On a repeat tap, the open branch runs first and restarts its timers, then
                    // this branch closes the door and stops AutoCloseAnim.
                    if (hit.collider.CompareTag("doorMid") && doorTouched == true)
                    {
                        au.enabled=true;
						this.StartCoroutine(offsfx());
                        doorTouched = false;
                        StopCoroutine("AutoCloseAnim");
                        anim.SetBool("door", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }

        // retryClicked is only read here, so the door is held shut every frame for as long as it
        // stays true.
        if (L23CamAnim.retryClicked == true)
        {
            doorTouched = false;
            anim.SetBool("door", false);
        }

        if (L23CamAnim.retryClicked == true)
        {
            doorTouched = false;
            anim.SetBool("door", false);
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
        yield return new WaitForSeconds(3.5f);
        doorTouched = false;
        anim.SetBool("door", false);
    }
	IEnumerator offsfx()
	{
	yield return new WaitForSeconds(0.5f);
	au.enabled=false;
	}

}
