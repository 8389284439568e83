/*
 * Swings a chair through the Animator bool "Ischair" when the first touch of a frame begins on any
 * collider tagged "Chair2", and plays au for one second on each open or close. An opening tap
 * starts offsfx, AutoCloseAnim, which closes after 3 s, and Wait, which sets the instance flag
 * doorTouched 0.05 s later. A tap while that flag is true stops the auto-close and closes at once.
 * Start resets blast.hasHouseExploded, and Update disables the Animator while that flag is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;


public class upchair2 : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Per instance. It is true between 0.05 s after an opening tap and the next close.
    /// </summary>
    public bool doorTouched = false;
    public Animator anim;
    public AudioSource au;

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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("Chair2"))
                    {
                        // Returns early for UI touches or a selected object, so this frame skips
                        // the exploded-house check.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;

                        }

                        au.enabled = true;
                        StartCoroutine("offsfx");
                        StartCoroutine("AutoCloseAnim");
                        anim.SetBool("Ischair", true);

                        // Delaying the flag keeps the check below false, so the opening tap does
                        // not also close the chair.
                        StartCoroutine("Wait", 1);
                    }

                    // Both blocks run on a closing tap, leaving the bool false. Every
                    // AutoCloseAnim, including the one just queued, is stopped by name.
                    if (hit.collider.CompareTag("Chair2") && doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Ischair", false);

                        StartCoroutine("Wait2", 1);
                    }



                }//rays
            }//phase began{

        }



        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
        }
        else
        {
            anim.enabled = true;
        }

    }//update

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = false;
    }

    /// <summary>
    /// Example: a chair opened at t = 0 and left alone is quiet from 1 s and closed at 3 s.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Ischair", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;

    }
}
