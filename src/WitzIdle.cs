/*
 * Plays a timed animation on the object tagged "Wit2" when the first touch begins on it, and
 * publishes two static flags for other scripts. A tap on that collider, not over UI, raises both
 * flags, sets the Animator bool "Wit" and hides RedZone. doorTouched drops after 1 second, both
 * flags drop 0.5 seconds after a touch ends, and the animation and RedZone are restored 9.5
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class WitzIdle : MonoBehaviour
{
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public GameObject RedZone;
    // Start is called before the first frame update
    void Start()
    {
        // Clears the shared explosion flag on load so every reader of blast.hasHouseExploded
        // starts from the unexploded state.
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
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("Wit2"))
                    {
                        // Returning here also skips the touch-end check below for this frame.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                            return;
                        doorTouched = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("Wit", true);
                        StartCoroutine("Wait2", 1);
                        RedZone.SetActive(false);
                    }
                }

            }

        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // Runs for any first touch that ends, hit or not; each ended touch starts its own
                // 0.5 second reset.
                StartCoroutine("WaitScreen");
            }
        }
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(9.5f);
        anim.SetBool("Wit", false);
        RedZone.SetActive(true);
    }

    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(0.5f);
        screentouched = false;
        doorTouched = false;
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);

        doorTouched = false;
    }
}
