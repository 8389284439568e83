/*
 * Switches a vacuum on and off from taps on a collider tagged vc1. Switching on enables the audio
 * source, fx and puller and sets the static vacON1, which other code can read. A tap while
 * vacTouched is set switches everything off, and otherwise AutoCloseAnim does the same after 3.5
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L26vc : MonoBehaviour
{
    /// <summary>
    /// This flag is per instance, unlike vacON1. Wait sets it 0.02 s after a switch-on tap, so that
    /// tap cannot also pass the switch-off check.
    /// </summary>
    private bool vacTouched;
    private int speed;
    public GameObject fx;
    public GameObject puller;

    public static bool vacON1;
    public AudioSource au;
    
    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        if ( Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("vc1"))
                    {
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        vacON1 = true;

                        fx.SetActive(true);
                        puller.SetActive(true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        Debug.Log("vc");
                    }

                    // On a switch-off tap the switch-on block has already run, turning things on
                    // and starting timers. This block turns them off again and stops every
                    // AutoCloseAnim by name.
                    if (hit.collider.CompareTag("vc1") && vacTouched == true)
                    {
                        au.enabled = false;
                        StopCoroutine("AutoCloseAnim");
                        vacTouched = false;
                        vacON1 = false;

                        fx.SetActive(false);
                        puller.SetActive(false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }

    private IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        vacTouched = true;
    }

    private IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        vacTouched = false;
    }

    private IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3.5f);
        au.enabled = false;
        vacTouched = false;
        vacON1 = false;
        fx.SetActive(false);
        puller.SetActive(false);
    }
}
