/*
 * Handles an animated object tagged "d4": a beginning touch on it sets the Animator bool "Isd4",
 * enables chairSfx for 0.5 s and, after 0.02 s, sets the static doorTouched flag so the next tap
 * shuts it. AutoCloseAnim shuts it and cuts the sound after 3.5 s if that tap never comes. The
 * Animator is disabled in any frame where blast.hasHouseExploded is true.
 */
using UnityEngine;
using System.Collections;

public class middle4 : MonoBehaviour {
	/// <summary>
	/// Static, so one flag serves every middle4 instance.
	/// </summary>
	public static bool doorTouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update() {

        if (Input.touchCount > 0) {
            if (Input.GetTouch(0).phase == TouchPhase.Began) {

                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit)) {

                    if (hit.collider.CompareTag("d4")) {

						// A touch over UI, or with a UI object selected, leaves Update early, so
						// the Animator check is skipped for that frame as well.
						if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
						{
							return;	
						}				
                        chairSfx.enabled = true;

                        anim.SetBool("Isd4", true);

                        // The delayed flag keeps this tap from also triggering the closing block
                        // below.
                        StartCoroutine("Wait", 1);

					StartCoroutine("AutoCloseAnim");

                        StartCoroutine("soundFx");
                    }

                    // If already open, one tap runs both blocks and this one wins: the bool ends
                    // false and AutoCloseAnim is stopped.
                    if (hit.collider.CompareTag("d4") && doorTouched) {

                        chairSfx.enabled = true;

                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");

                        doorTouched = false;
                        anim.SetBool("Isd4", false);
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
    IEnumerator AutoCloseAnim() {
        

        yield return new WaitForSeconds(3.5f);

        doorTouched = false;                
        anim.SetBool("Isd4", false); 
        chairSfx.enabled = false;
    }
}
