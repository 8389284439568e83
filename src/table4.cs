/*
 * Plays the Istable animation for one second with one second of sound on each Table-tagged tap
 * that is not over UI. It has no toggle, since the bool always falls back to false by timer. The
 * animator freezes while blast.hasHouseExploded is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;


public class table4 : MonoBehaviour

{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;



    // Use this for initialization

    void Start()

    {
        blast.hasHouseExploded = false; ;

    }



    void Update()

    {

        if (Input.touchCount > 0)

        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)

            {

                Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit raycastHit;

                if (Physics.Raycast(raycast, out raycastHit))

                {

                    if (raycastHit.collider.CompareTag("Table"))

                    {
                        // Leaves Update for this frame when the touch is over UI or something is
                        // selected, which also skips the animator check below.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("Istable", true);
                        // Each tap starts its own one-second timer, so quick taps may lower the
                        // bool one second after the earlier tap rather than the last.
                        StartCoroutine("AutoCloseAnim");
                    }

                }

            }

        }

        if (blast.hasHouseExploded == true)

        {

            anim.enabled = false;

        }

        else

        {

            anim.enabled = true;

        }

    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(1f);
        anim.SetBool("Istable", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
