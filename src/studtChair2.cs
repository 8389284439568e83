/*
 * Opens and closes a chair by touch. When the first touch of a frame hits a collider tagged
 * Chair2, the script sets the animator's Ischair bool, turns the AudioSource on for one second and
 * schedules a close after three seconds. Wait sets this instance's doorTouched flag 0.05 s later,
 * so the next tap on a Chair2 collider takes the closing branch, which cancels the scheduled close
 * and clears the bool. Every instance reacts to any Chair2 collider, not only its own. The
 * animator is disabled on each frame while blast.hasHouseExploded is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class studtChair2 : MonoBehaviour
{

    public float speed;
    public bool doorTouched;
    public Animator anim;

    public AudioSource au;

    // Start is called before the first frame update
    void Start()
    {
        // Resets the scene-wide explosion flag on start so that the animator is enabled again.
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
                        if (hit.collider.CompareTag("Chair2"))
                        {
                            // Touches on UI are ignored; returning here also skips the explosion
                            // check for this frame.
                            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            {
                                return;
                            }

                            au.enabled = true;
                            StartCoroutine("offsfx");

                            StartCoroutine("AutoCloseAnim");
                            anim.SetBool("Ischair", true);

                            StartCoroutine("Wait", 1);


                        }

                        // On a second tap the opening branch has already run in this frame, so
                        // after both branches the bool is false.
                        if (hit.collider.CompareTag("Chair2") && doorTouched)
                        {
                            au.enabled = true;
                            StartCoroutine("offsfx");

                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("Ischair", false);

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

        yield return new WaitForSeconds(0.05f);

        doorTouched = true;


    }

    IEnumerator Wait2()
    {

        yield return new WaitForSeconds(0.05f);

        doorTouched = false;

    }

    IEnumerator AutoCloseAnim()
    {
        // The chair closes on its own after three seconds unless a closing tap stopped this
        // coroutine.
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
