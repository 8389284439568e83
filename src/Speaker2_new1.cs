/*
 * Turns on a speaker effect when it is tapped. A touch that begins on a collider tagged
 * "speaker2", and not over UI, enables its audio, its visual effect and a pusher object for 3
 * seconds. fanTouched is set 0.02 s later, so a following tap shuts everything off early and
 * cancels the timer. fanTouched is a private instance field, so no other script reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Speaker2_new1 : MonoBehaviour
{
    bool fanTouched;
    int speed;
    public GameObject fx,pusher;
    public AudioSource au;
    void Start()
    {
        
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
                    if (hit.collider.CompareTag("speaker2"))
                    {
                        // Touches over UI, or while a UI element is selected, are ignored.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        fx.SetActive(true);
                        pusher.SetActive(true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // Becomes reachable once Wait has set fanTouched. It turns the audio, effect
                    // and pusher off together and stops the 3-second timer.
                    if (hit.collider.CompareTag("speaker2"))
                    {
                        if (fanTouched)
                        {
                            au.enabled = false;
                            StopCoroutine("AutoCloseAnim");
                            fanTouched = false;
                            fx.SetActive(false);
                            pusher.SetActive(false);
                            StartCoroutine("Wait2", 1);

                        }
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
        // If the speaker is not tapped again, the audio, effect and pusher all turn off after 3
        // seconds.
        yield return new WaitForSeconds(3);
        au.enabled = false;
        fanTouched = false;
        fx.SetActive(false);
        pusher.SetActive(false);
    }
}
