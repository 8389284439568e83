/*
 * Each frame Update casts a ray from where the first touch began; a hit on a collider tagged
 * Audi1Left sets ExitLeft and ExitRight true on two animators and starts coroutines for the sound,
 * the touched flag and an automatic close. The static doorTouched flag decides whether a later hit
 * runs the closing branch. Update also pauses both animators while blast.hasHouseExploded is true, and Start
 * clears that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class L31AudiLeft : MonoBehaviour 
{
    /// <summary>
    /// Static, so every instance shares it; Wait sets it 0.02 seconds after an opening tap.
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
        if (Input.touchCount > 0) //Touch function
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began) //Touch Phase(begin) function
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); //Camera function
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit)) //Raycast for hitting the object
                {
                    if (hit.collider.CompareTag("Audi1Left")) //tag for an object
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) //eventsystem for gameobject
                        {
                            return;
                        }
                        chairSfx.enabled = true; //sound function
                        anim.SetBool("ExitLeft", true); //bool function
                        anim1.SetBool("ExitRight", true); //bool function
                        // doorTouched turns true only after this delay, so the closing check below
                        // fails for the tap that opened the door.
                        StartCoroutine("Wait", 1); //StartCorotine
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }

                    if (hit.collider.CompareTag("Audi1Left") && doorTouched == true)
                    {
                        chairSfx.enabled = true; //sound function
                        StartCoroutine("soundFx");
                        // Stops every AutoCloseAnim started by name, including the one the block
                        // above just began, so no timed close follows.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("ExitLeft", false); //bool function
                        anim1.SetBool("ExitRight", false); //bool function
                        StartCoroutine("Wait2", 1); //StartCorouteine
                    }
                }
            }
        }
        // This is checked every frame, so anim resumes if the flag is cleared; anim1 is never
        // paused.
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

    IEnumerator Wait() //ienummerator function
    {
        yield return new WaitForSeconds(0.02f); //waitforseconds
        doorTouched = true;
    }

    IEnumerator Wait2() //ienummerator function
    {
        yield return new WaitForSeconds(0.02f); //waitforseconds
        doorTouched = false;
        screentouched = false;
    }

    /// <summary>
    /// Keeps the audio source enabled for half a second after a tap, then disables it.
    /// </summary>
    IEnumerator soundFx() //ienummerator function
    {
        yield return new WaitForSeconds(0.5f); //wait for seconds
        chairSfx.enabled = false; //sound function
    }

    //this function is for auto close animations

    IEnumerator AutoCloseAnim()
    {
        // 4.5 seconds after opening, the bools return to false and both animators close without
        // another touch.
        yield return new WaitForSeconds(4.5f); //wait for seconds
        doorTouched = false;
        anim.SetBool("ExitLeft", false);
        anim1.SetBool("ExitRight", false);
        chairSfx.enabled = false; //sound function
    }
}
