/*
 * Switches a second vacuum on when its vc2-tagged collider is tapped: it enables the sound, fx and
 * puller, and sets the static vacON2 flag. It then shuts the vacuum off after three seconds unless
 * a later tap does so first. vacTouched is set 0.02 seconds after the vacuum turns on, which keeps
 * the opening tap from also reaching the switch-off block below.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class vaccun2_control : MonoBehaviour
{
    private bool vacTouched=false;
    private int speed;
    public GameObject fx;
    public GameObject puller;
    public static bool vacON2 = false;
    public AudioSource au;
    // Start is called before the first frame update
    void Start()
    {
        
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
                    if (hit.collider.CompareTag("vc2"))
                    {
                        // Returns before changing anything when UI is under the pointer or a UI
                        // element is selected.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        vacON2 = true;
                        fx.SetActive(true);
                        puller.SetActive(true);
                        StartCoroutine("Wait",1);
                        // AutoCloseAnim resets every flag and object the tap enabled, so a vacuum
                        // left alone turns itself off after three seconds.
                        StartCoroutine("AutoCloseAnim");
                    }
                    if (hit.collider.CompareTag("vc2") && vacTouched == true)
                    {
                        au.enabled = false;
                        // Stops the pending auto-off so it cannot fire after this manual
                        // switch-off.
                        StopCoroutine("AutoCloseAnim");
                        vacTouched = false;
                        vacON2 = false;
                        fx.SetActive(false);
                        puller.SetActive(false);
                        StartCoroutine("Wait2",1);
                    }
                }

            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(.02f);
        vacTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(.02f);
        vacTouched = false;
    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        au.enabled = false;
        vacTouched = false;
        vacON2 = false;
        fx.SetActive(false);
        puller.SetActive(false);
    }
}
