/*
 * Opens and closes a basement door on tap. Each new touch is raycast into the scene, and a hit on
 * a collider tagged basement sets the base flag on two animators and briefly enables a sound. A
 * first tap opens the door, Wait marks it open 0.02 s later, and AutoCloseAnim closes it after 3 s
 * unless a later tap closes it first. The static flags are shared by every instance of this class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Base_exit : MonoBehaviour
{
    /// <summary>
    /// Wait sets this true shortly after an opening tap, and every close sets it false; the second
    /// block in Update reads it to decide whether a tap closes the door.
    /// </summary>
    public static bool doorTouched;
    /// <summary>
    /// True from a basement tap until offsfx runs 0.5 s later.
    /// </summary>
    public static bool touchedd;  
    public Animator anim;
    public Animator anim1;
    public AudioSource sfx;
    // Start is called before the first frame update
    void Start()
    {
        // Clears a static flag on another class whenever this object starts, since statics keep
        // their value across scene loads.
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

                          if (Physics.Raycast(ray,out hit))
                          {
                    if (hit.collider.CompareTag("basement"))
                    { 
                        // Touches over UI are ignored, so a button press over the door does not
                        // also work the door.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||
                      EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("base", true);
                        anim1.SetBool("base", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                              
                // This block runs after the open block in the same tap, so when the door is
                // already open its close overrides the open just requested.
                if (hit.collider.CompareTag("basement") && doorTouched == true)
                    {
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        // Stopping the pending auto-close keeps it from firing later on a door the
                        // player has already closed.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("base", false);
                        anim1.SetBool("base", false);
                        StartCoroutine("Wait2", 1);
                    }
                            

              }

          }

        }
    }
    IEnumerator Wait()
    {

        yield return new WaitForSeconds(0.02f);
       
        doorTouched=true;

    }
    IEnumerator Wait2()
    {

        yield return new WaitForSeconds(0.02f);
        

        doorTouched = false;

    }
    /// <summary>
    /// Closes the door 3 s after an opening tap, unless a closing tap stops it first.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {

        yield return new WaitForSeconds(3f);

        doorTouched = false;
        anim.SetBool("base", false);
        anim1.SetBool("base", false);
    }
    /// <summary>
    /// Disables the sound source 0.5 s after a tap enabled it, so the next tap enables it again.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }
}
