/* Attach this script to a lamp object
   Add the object to be touched here
   Inspector supplied variable 
*/

using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

/// <summary>
/// Toggles an animated prop whose collider tag is set in propName: a tap sets the animator's
/// "Islamp" flag and the static forcep, and 0.02 s later Wait marks the prop open and sets the
/// static lampTouched. A tap while the prop is open clears all of these. Taps over UI are not
/// filtered out here.
/// </summary>
public class lamp_touch : MonoBehaviour {

    public string propName;
    public Animator anim;
    public static bool lampTouched;
    public static bool forcep;
    private bool propOpen;

    // Update is called once per frame
    void Update() {

        if (Input.touchCount > 0) {
            //Detect player touch on screen
            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit)) {

                        if (hit.collider.CompareTag(propName)) {
                            forcep = true;
                            anim.SetBool("Islamp", true);
                            StartCoroutine("Wait", 1);

                        }
                        // On a closing tap the block above also runs first, so Islamp and forcep
                        // briefly go true before this block clears them; the 0.02 s delay in Wait
                        // stops the opening tap from reaching here.
                        if (hit.collider.CompareTag(propName) && propOpen) {
                            propOpen = false;
                            lampTouched = false;
                            forcep = false;
                            anim.SetBool("Islamp", false);
                            StartCoroutine("Wait2", 1);

                        }
                   
                }
            }
        }

    }

    IEnumerator Wait() {
        yield return new WaitForSeconds(0.02f);
        propOpen = true;
        lampTouched = true;
    }
    IEnumerator Wait2() {
        yield return new WaitForSeconds(0.02f);
        propOpen = false;
        lampTouched = false;
    }
}
