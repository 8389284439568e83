/*
 * Keeps a fan running at Fan3.fspeed 15 with fx and pusher active. Tapping the object tagged Fan3
 * slows it to 2, clears fanON2 and hides both objects for 3 s. A second tap within that time
 * restores the running state at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fan_control3 : MonoBehaviour
{
    /// <summary>
    /// Raised by Wait 0.02 s after a tap that stops the fan; while it is true, the next tap
    /// restarts the fan.
    /// </summary>
    bool fanTouched = false;
    int speed = 0;
    public GameObject fx;
    public GameObject pusher;

    /// <summary>
    /// Static, so other classes can read whether this fan is running; it is true from Start and
    /// whenever the fan is restored.
    /// </summary>
    public static bool fanON2 = false;

    // Start is called before the first frame update
    void Start()
    {
        Fan3.fspeed = 15f;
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
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)
                            || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        Fan3.fspeed = 2f;
                        fanON2 = false;
                        fx.SetActive(false);
                        pusher.SetActive(false);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // On a second tap the stop block above runs too, but this block comes after
                    // it, so the fan ends running and the 3 s restore is cancelled.
                    if (hit.collider.CompareTag("Fan3") && fanTouched == true)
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

    /// <summary>
    /// Restores the same state as Start, 3 s after the fan was stopped.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        fanTouched = false;
        fanON2 = true;
        fx.SetActive(true);
        pusher.SetActive(true);
        Fan3.fspeed = 15f;
        
    }

}
