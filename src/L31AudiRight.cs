/*
 * Every frame Update raycasts from the start of the first touch; a hit on a collider tagged
 * Audi2Left sets ExitLeft and ExitRight on anim and anim1, enables chairSfx and schedules Wait,
 * soundFx and AutoCloseAnim. A later hit while the static doorTouched flag is true clears those
 * bools, cancels the pending auto close and clears both flags through Wait2. After input, both animators
 * are disabled whenever blast.hasHouseExploded is true; Start sets that flag false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class L31AudiRight : MonoBehaviour
{
    /// <summary>
    /// All instances share it; it is true only from 0.02 seconds after an opening tap until Wait2
    /// or AutoCloseAnim clears it.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public Animator anim1;
    public AudioSource chairSfx;

    void Start() //Start function is called before the first frame update
    {
        blast.hasHouseExploded = false;
    }

    void Update() //Update function is called once per frame
    {
        if (Input.touchCount > 0) //Touch Function
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began) //Phase function
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); //Camera Function
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit)) //Raycast for hitting the object
                {
                    if (hit.collider.CompareTag("Audi2Left")) //tag for an object
                    {
                        // Returning leaves Update entirely, skipping the closing branch and the
                        // anim enable check for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) //eventsystem for gameobject
                        {
                            return;
                        }
                        chairSfx.enabled = true; //sound function
                        anim.SetBool("ExitLeft", true); //bool function
                        anim1.SetBool("ExitRight", true); //bool function
                        StartCoroutine("Wait", 1); //StartCoroutine
                        StartCoroutine("AutoCloseAnim"); //Autoclose
                        StartCoroutine("soundFx"); //soundFx 
                        screentouched = true;
                    }

                    // Runs after the opening block on the same hit, so a tap while the door is
                    // open leaves both bools false.
                    if (hit.collider.CompareTag("Audi2Left") && doorTouched==true)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("ExitLeft",false); //bool function
                        anim1.SetBool("ExitRight",false); //bool function
                        StartCoroutine("Wait2", 1); //StartCoroutine
                    }
                }
            }
        }
        if (blast.hasHouseExploded==true)
        {
            anim.enabled = false;
            anim1.enabled = false;
        }
        else
        {
            anim.enabled = true;
            anim1.enabled = true;
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f); //wait for seconds
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f); //wait for seconds
        doorTouched = false;
        screentouched = false;
    }

     /// <summary>
     /// Limits how long chairSfx stays enabled to half a second per tap.
     /// </summary>
     IEnumerator soundFx() //ienumerator to enable and disable a soundfx
     {
        yield return new WaitForSeconds(0.5f); //wait for seconds
        chairSfx.enabled = false; //sound function
     }

    //this function is for auto close animations

    IEnumerator AutoCloseAnim()
    {
        // Closes the door 4.5 seconds after opening unless a closing tap stopped this coroutine
        // first.
        yield return new WaitForSeconds(4.5f); //wait for seconds
        doorTouched = false;
        anim.SetBool("ExitLeft", false);
        anim1.SetBool("ExitRight", false);
        chairSfx.enabled = false; //sound function
    }
}
