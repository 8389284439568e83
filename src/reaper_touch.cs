/*
 * Handles taps on objects tagged "rack". A tap enables the audio source for one second and sets
 * the static doorTouched and screentouched flags immediately. It also pulses the "reaper" animator
 * bool on for 0.02 seconds. real_push reads both flags to push bombs. offsfx clears doorTouched
 * after one second, and lifting the finger clears both flags half a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class reaper_touch : MonoBehaviour
{
	public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource au;

	// Use this for initialization
	void Start()
	{
		// Only resets the shared explosion flag; this script never toggles its animator from it.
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


                    if (hit.collider.CompareTag("rack"))
                    {
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        au.enabled = true;
                        doorTouched = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("reaper", true);
                        StartCoroutine("Wait2", 1);

                    }

                    

                    

                }

				
            }

            // Checked for any touch release, whether or not the raycast hit the rack.
            if (Input.GetTouch (0).phase == TouchPhase.Ended)
            {
                StartCoroutine("WaitScreen");

            }

		}
        

	}
    IEnumerator Wait2()
    {

        yield return new WaitForSeconds(0.02f);
        anim.SetBool("reaper", false);

    }


    IEnumerator WaitScreen()
    {
        
        yield return new WaitForSeconds(0.5f);
        
        screentouched = false;
        doorTouched = false;

    }

    IEnumerator offsfx()
    {

        yield return new WaitForSeconds(1f);
        au.enabled = false;
        doorTouched = false;

    }

    
}
