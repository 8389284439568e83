/*
 * Opens and closes a chair by touch. A first touch of a frame that hits a collider tagged Chair1
 * sets the animator's Ischair bool, turns the AudioSource on for one second and schedules a close
 * after three seconds. After 0.05 s, Wait raises this instance's doorTouched flag, and a later tap
 * on a Chair1 collider then closes the chair and cancels the scheduled close. Any Chair1 collider
 * triggers every instance of this script. The animator stays disabled while blast.hasHouseExploded
 * is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class studyChair1 : MonoBehaviour
{

    public float speed;
    public bool doorTouched;
    public Animator anim;

    public AudioSource au;

    // Start is called before the first frame update
    void Start()
    {
        // Clears the shared explosion flag at start so that the animator is re-enabled.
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
                        if (hit.collider.CompareTag("Chair1"))
                        {
                            // UI touches are ignored; the early return also skips the animator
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

                        // Both branches run on a closing tap: the bool is set true and then false
                        // in the same frame, so the chair ends up closed.
                        if (hit.collider.CompareTag("Chair1") && doorTouched)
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
        // Three seconds after opening, the chair closes unless a closing tap cancelled this first.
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
