/*
 * Tapping the object tagged "patient" plays its "patient" animation, sets humnTouched and shows
 * the red zone for 3 seconds, after which AutoCloseAnim hides it again. This is the reverse of
 * L24Doc and L24Nurse1, which hide their red zone while touched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class L24patient : MonoBehaviour
{

     public bool humnTouched;

    public Animator anim;
    public GameObject redZone;
    // Use this for initialization
    void Start()
    {
        // The red zone is hidden at start and shown only while a tap's 3 s window runs.
        redZone.SetActive(false);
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



                    if (hit.collider.CompareTag("patient"))
                    {

                        // Touches over UI, or made while a UI object is selected, are ignored.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        anim.SetBool("patient", true);
                        humnTouched = true;
                        Debug.Log("patient touched");
                        redZone.SetActive(true);
                        // Restarting the coroutine makes the 3 s window count from the latest tap,
                        // so repeated taps keep the red zone visible.
                        StopCoroutine("AutoCloseAnim");
                        StartCoroutine("AutoCloseAnim");

                    }
                }
            }


        }

    }





    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        anim.SetBool("patient", false);
        humnTouched = false;
        redZone.SetActive(false);

    }
}
