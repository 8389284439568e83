/*
 * Turns a fan off and on by touch: a touch starting on a collider tagged "Fan5" drops Fan3.fspeed
 * to 2, hides fx and pusher and clears fanON2, and a later touch or a 3.5 second timer restores
 * all of them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class L24Fan5 : MonoBehaviour
{
    /// <summary>
    /// Set by Wait 0.02 s after the fan is switched off and cleared by Wait2 or AutoCloseAnim; it
    /// decides whether a touch may switch the fan back on.
    /// </summary>
    private bool fanTouched;
    private int speed;
    public GameObject fx;
    public GameObject pusher;
    public static bool fanON2;

    void Start()
    {
        Fan3.fspeed = 15f;
        fanON2 = true;
        fx.SetActive(true);
        pusher.SetActive(true);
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
                    if (raycastHit.collider.CompareTag("Fan5"))
                    {
                        // A touch over a UI element, or made while a UI object is selected,
                        // returns before either branch runs.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) return;

                        Fan3.fspeed = 2f;
                        fanON2 = false;
                        fx.SetActive(false);
                        pusher.SetActive(false);

                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // Runs after the block above on the same touch, so when fanTouched is set the
                    // fan goes off and straight back on, and the auto-restore just started is
                    // stopped.
                    if (raycastHit.collider.CompareTag("Fan5") && fanTouched)
                    {
                        StopCoroutine("AutoCloseAnim");

                        fanON2 = true;
                        fx.SetActive(true);
                        pusher.SetActive(true);
                        Fan3.fspeed = 15f;

                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }

    private IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        fanTouched = true;
    }

    private IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        fanTouched = false;
    }

    private IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3.5f);

        fanTouched = false;
        fanON2 = true;
        fx.SetActive(true);
        pusher.SetActive(true);
        Fan3.fspeed = 15f;
    }
}
