/*
 * Opens a sink with an animation and a sound when the first touch of a frame hits any collider
 * tagged Sink, and closes it on the next such tap or after two seconds. A short Wait coroutine
 * raises the static doorTouched flag, and that flag sends the next tap into the closing branch.
 * screentouched marks an opening tap, and DHsinkPUSH reads both flags to decide when bombs are
 * pushed. Each frame the Animator is switched off while blast.hasHouseExploded is set and switched
 * on otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DHsink : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it and DHsinkPUSH reads it; it becomes true 0.02 s after an
    /// opening tap and is cleared by a closing tap or the auto close.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;

    // Start is called before the first frame update
    void Start()
    {
        // Clears the scene-wide explosion flag when this object starts, so the animator runs
        // again.
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount > 0)
        {
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;

                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider.CompareTag("Sink"))
                        {
                            // Taps over UI are ignored; this return also leaves Update early, so
                            // the animator check at the end is skipped for that frame.
                            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            {
                                return;
                            }


                            chairSfx.enabled = true;
                            anim.SetBool("Issink", true);

                            StartCoroutine("Wait", 1);
                            StartCoroutine("AutoCloseAnim");
                            StartCoroutine("soundFx");
                            screentouched = true;


                        }

                        // On a second tap the opening branch above has already run in this frame,
                        // so Issink is set true and then false, and false is what remains.
                        if (hit.collider.CompareTag("Sink") && doorTouched)
                        {


                            chairSfx.enabled = true;
                            StartCoroutine("soundFx");

                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("Issink", false);
                            StartCoroutine("Wait2", 1);


                        }

                    }




                }
            }

        }


        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
        }
        else { anim.enabled = true; }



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
        // Turns the AudioSource off half a second after the tap, which cuts the clip short.
        yield return new WaitForSeconds(0.5f);

        chairSfx.enabled = false;
    }

    /// <summary>
    /// Closes the sink two seconds after an opening tap unless a closing tap stopped this first.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2f);
        doorTouched = false;
        anim.SetBool("Issink", false);
        chairSfx.enabled = false;
    }

}
