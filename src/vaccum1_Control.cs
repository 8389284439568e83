/*
 * Toggles a vacuum when its vc1-tagged collider is tapped. Switching it on enables the sound, fx
 * and puller, sets the static vacON1 flag and starts a three-second auto-off. A later tap made
 * while vacTouched is true switches everything off early. vacTouched only becomes true 0.02
 * seconds after the vacuum turns on, so the tap that turns it on does not also reach the
 * switch-off block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class vaccum1_Control : MonoBehaviour
{
    private bool vacTouched=false;
    private int speed;
    public GameObject fx;
    public GameObject puller;
    public static bool vacON1 = false;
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
                    if (hit.collider.CompareTag("vc1"))
                    {
                        // Ignores the tap when it lands on UI or a UI element is selected, so
                        // pressing a UI control does not also toggle the vacuum.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        vacON1 = true;
                        fx.SetActive(true);
                        puller.SetActive(true);
                        StartCoroutine("Wait",1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // This runs after the block above in the same frame, so a second tap ends with
                    // the vacuum off and its auto-off timer cancelled.
                    if (hit.collider.CompareTag("vc1")&& vacTouched == true)
                    {
                        au.enabled = false;
                        StopCoroutine("AutoCloseAnim");
                        vacTouched = false;
                        vacON1 = false;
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
        vacON1 = false;
        fx.SetActive(false);
        puller.SetActive(false);

    }
}
