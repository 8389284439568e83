/*
 * Lets the player run a fan by tapping it. In the frame a first touch begins, Update raycasts from
 * it, and a hit on the st2-tagged collider outside the UI turns on the audio source, fx and
 * pusher. It also sets this class's own static fanON1, which is separate from the same-named
 * fields on the other fan classes. A later tap while the fan runs switches it off; otherwise
 * AutoCloseAnim does so after 3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ModFan2 : MonoBehaviour
{
    bool fanTouched;
    int speed;
    public GameObject fx;

    public GameObject pusher;

    public static bool fanON1;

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
                Ray rayi = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(rayi, out hit))
                {
                    if (hit.collider.CompareTag("st2"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        fanON1 = true;
                        fx.SetActive(true);
                        pusher.SetActive(true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // The on branch above has already run for this tap; when fanTouched was
                    // already true, the fan is switched straight back off in the same frame.
                    if (hit.collider.CompareTag("st2") && fanTouched)
                    {
                        au.enabled = false;
                        StopCoroutine("AutoCloseAnim");
                        fanTouched = false;
                        fanON1 = false;
                        fx.SetActive(false);
                        pusher.SetActive(false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }//udp end

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        // The 0.02-second delay keeps the flag false for the rest of the switch-on frame.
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
        au.enabled = false;
        fanTouched = false;
        fanON1 = false;
        fx.SetActive(false);
        pusher.SetActive(false);
    }
}//class end
