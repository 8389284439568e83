/*
 * Runs the Fan3 fan the opposite way to the others. Start turns it on at Fan3.fspeed 15 with
 * fanON2, fx and pusher active. A tap turns it down to 2 and disables them for three seconds, and
 * a second tap while fanTouched is set, or the AutoCloseAnim timer, restores the on state. This
 * fanON2 is this class's own static and is separate from L23fan2.fanON2, and no sound is played.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;


public class L23fan3 : MonoBehaviour
{

    private bool fanTouched;
    private int speed;
    public GameObject fx;
    public GameObject pusher;
    public static bool fanON2;

    void Start()
    {



        Fan3.fspeed = 15;
        fanON2 = true;
        fx.SetActive(true);
        pusher.SetActive(true);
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
                    if (hit.collider.CompareTag("Fan3"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        // Speed 2 here is the low state, matching the idle speed the other fans
                        // start at.
                        Fan3.fspeed = 2;
                        fanON2 = false;
                        fx.SetActive(false);
                        pusher.SetActive(false);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // On a repeat tap, the off branch above runs first, then this one turns the
                    // fan straight back on and cancels the pending restore.
                    if (hit.collider.CompareTag("Fan3") && fanTouched == true)
                    {
                        StopCoroutine("AutoCloseAnim");

                        fanON2 = true;
                        fx.SetActive(true);
                        pusher.SetActive(true);
                        Fan3.fspeed = 15;
                        StartCoroutine("Wait2", 1);
                    }
                }

            }
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        fanTouched = true;

    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        fanTouched = false;

    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);

        fanTouched = false;
        fanON2 = true;
        fx.SetActive(true);
        pusher.SetActive(true);
        Fan3.fspeed = 15;
    }
}
