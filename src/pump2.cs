/*
 * Drives a pumpkin animation and sound when the player taps an object tagged "g2", and exposes the
 * tap through two static flags. A tap sets the "pumpkin" animator bool, enables the audio source
 * for half a second and sets screentouched. Wait sets doorTouched 0.02 seconds later. Unless a
 * second tap closes it earlier, AutoCloseAnim resets doorTouched, the bool and the audio after 3.5
 * seconds. The animator is switched off each frame while blast.hasHouseExploded is true.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pump2 : MonoBehaviour
{
	public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;

	// Use this for initialization
	void Start()
	{
		// Resets the shared explosion flag at start so the animator check in Update begins
		// enabled.
		blast.hasHouseExploded = false;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Input.touchCount > 0)
		{
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray touch = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(touch, out hit))
                {


                    if (hit.collider.CompareTag("g2"))
                    {
                        // A touch over UI or with a UI element selected is ignored, and the early
                        // return also skips the explosion check for that frame.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("pumpkin", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }

                    // A tap while doorTouched is true runs after the opening block in the same
                    // frame, so it undoes that block: the bool ends false, AutoCloseAnim is
                    // stopped and Wait2 clears both flags.
                    if (hit.collider.CompareTag("g2") && doorTouched == true)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("pumpkin", false);
                        StartCoroutine("Wait2", 1);
                    }

                    
                }

				
            }

		}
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
        screentouched = false;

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
        anim.SetBool("pumpkin", false);
        chairSfx.enabled = false;

    }

}
