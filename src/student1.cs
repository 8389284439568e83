/*
 * A tap on the student-tagged collider switches the red zone off for six seconds while the
 * Isstudent animation plays, then restores both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class student1 : MonoBehaviour {

    public bool humnTouched = false;
	public Animator anim;
	public GameObject redZone;


    // Use this for initialization
    void Start()
    {
		// The red zone starts active, so it only goes off through a tap.
		redZone.SetActive(true);
	}
    void Update()
    {

        // Track a single touch as a direction control.
        if (Input.touchCount > 0)
        {

            // Handle finger movements based on touch phase.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("student"))
                    {


                        // Touches over UI, or made while a UI element is selected, are ignored.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;
                    
                      
                        anim.SetBool("Isstudent", true);
                        humnTouched = true;
						Debug.Log("guard touched");
						redZone.SetActive(false);
						// Each tap starts its own timer. After two taps 3 s apart, the first timer
						// restores the zone and clears the animation 3 s before the second timer
						// ends.
						StartCoroutine("AutoCloseAnim");

                    }

                }


            }
        }
    }
	IEnumerator AutoCloseAnim()
	{

		yield return new WaitForSeconds(6f);
		anim.SetBool("Isstudent", false);
		humnTouched = false;
		redZone.SetActive(true);
	}

}
