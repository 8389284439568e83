/*
 * Toggles a fan when the first touch begins on a collider tagged Fan, unless it is over UI or an
 * EventSystem object is selected. A tap turns on the audio, the fx and pusher objects and the
 * static fanON1 flag, and a tap while it runs turns them all off. fanTouched becomes true 0.02
 * seconds after switching on, which is what lets the next tap count as switching off;
 * AutoCloseAnim switches everything off after three seconds if no second tap comes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LVL32_AC : MonoBehaviour
{
    bool fanTouched = false;

    public static bool fanON1;

    int speed = 0;

    public GameObject fx;
    public GameObject pusher;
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
                Ray touchpos = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                if (Physics.Raycast(touchpos, out RaycastHit hitcollider))
                {
                    if (hitcollider.collider.CompareTag("Fan"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (EventSystem.current.currentSelectedGameObject != null))
                        {

                            return;

                        }
                        au.enabled = true;
                        fanON1 = true;

                        fx.SetActive(true);
                        pusher.SetActive(true);
                        StartCoroutine("Wait",1);
                        StartCoroutine("AutoCloseAnim");

                    }

                    // On a second tap the block above has just switched everything on again and
                    // restarted the timers; this block then switches it all off, and stopping
                    // AutoCloseAnim by name ends every copy started by name on this component.
                    if (hitcollider.collider.CompareTag("Fan") && fanTouched)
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
        yield return new WaitForSeconds(3);
        au.enabled = false;
        fanTouched = false;
        fanON1 = false;
        fx.SetActive(false);
        pusher.SetActive(false);
    }
}
