/*
 * Toggles an animated case on tap: a touch beginning over a collider tagged "Bbase" sets the
 * Animator bool "Iscase", plays au for 0.5 s and, 0.02 s later, sets the static caseTouched flag
 * so the next tap closes it. Otherwise AutoCloseAnim closes it after 3 s. Start stores this object
 * in the static instance field, so with several case2 objects it holds the one started last.
 */
using UnityEngine;
using System.Collections;

public class case2 : MonoBehaviour {
    public static case2 instance;
    public static bool caseTouched = false;
    public AudioSource au;
    public Animator anim;
    // Use this for initialization
    void Start()
    {

        instance = this;
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update() {

        if (Input.touchCount > 0) {
            if (Input.GetTouch(0).phase == TouchPhase.Began) {

                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit hit;

                if (Physics.Raycast(ray, out hit)) {
                    if (hit.collider.CompareTag("Bbase"))
                    {
						// A touch over UI, or with a UI object selected, leaves Update early and
						// skips the Animator check for that frame.
						if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
						{
							return;	
						}	
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("Iscase", true);

                        StartCoroutine("Wait", 1);

						StartCoroutine("AutoCloseAnim");
                    }

                    // On a tap while open both blocks run; the bool ends false and every
                    // AutoCloseAnim run is stopped, while caseTouched clears only when Wait2
                    // fires.
                    if (hit.collider.CompareTag("Bbase") && caseTouched)
                    {
                        au.enabled = true;

                     StartCoroutine("offsfx");
                        StopCoroutine("AutoCloseAnim");

                        anim.SetBool("Iscase", false);
                        StartCoroutine("Wait2", 1);

                    }

                }
            }
        }

        // Checked every frame, so the Animator resumes as soon as the flag is false again.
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

        caseTouched = true;


    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);

        caseTouched = false;
    }
    IEnumerator AutoCloseAnim() {
        yield return new WaitForSeconds(3f);
        caseTouched = false;
        anim.SetBool("Iscase", false);
    }
    IEnumerator offsfx() {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
}
