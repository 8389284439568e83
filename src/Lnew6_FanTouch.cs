/*
 * Switches a fan off when the first touch lands on a collider tagged "Fan", and back on at the
 * next such tap or after three seconds. On means fan.fanSpeed 15, the static fanON1 true and fx
 * and pusher active. Off means speed 2, fanON1 false, both objects hidden and the sound disabled.
 * fanTouched marks the off state and is set by Wait 0.02 s after the tap, so the switching-off tap
 * cannot also pass the switch-on check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Lnew6_FanTouch : MonoBehaviour
{
	
	bool fanTouched;
	int speed;
	public GameObject fx, pusher;
	public static bool fanON1;
	public AudioSource au;
    void Start()
    {
    	fanON1 = true;
    	fan.fanSpeed = 15;
    	fx.SetActive(true);
    	pusher.SetActive(true);




    }

    // Update is called once per frame
    void Update () 
    {
     if (Input.touchCount > 0)
    	{
        	if (Input.GetTouch(0).phase == TouchPhase.Began)
        	{
        		Ray screenRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

        		RaycastHit hit;

        		if(Physics.Raycast(screenRay, out hit))
        		{
        			if (hit.collider.CompareTag("Fan"))
        			{
        				// UI touches return from Update before anything changes.
        				if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current. currentSelectedGameObject != null)
        				{
             				return;
        				}
        				au.enabled = false;
        				fan.fanSpeed = 2;
        				fanON1 = false;
        				fx.SetActive(false);
        				pusher.SetActive(false);
        				StartCoroutine("Wait",1);
						StartCoroutine("AutoCloseAnim");
        			}
        			// On a second tap the block above first switches the fan off and starts a new
        			// auto-restore. This block then turns it straight back on and stops every
        			// AutoCloseAnim.
        			if (hit.collider.CompareTag("Fan") && fanTouched == true)
        			{
        				au.enabled = true;
        				StopCoroutine("AutoCloseAnim");
            			fanTouched=false;
            			fanON1 = true;
            			fx.SetActive(true);
            			pusher.SetActive(true);
            			fan.fanSpeed = 15;
						StartCoroutine("Wait2",1);
        			}
        			
        			
        		}

        	}
        	
    	}
        
    }
    IEnumerator Wait ()
    {
    	yield return new WaitForSeconds(0.02f);
    	fanTouched = true;
    }
    IEnumerator Wait2 ()
    {
    	yield return new WaitForSeconds(0.02f);
    	fanTouched = false;
    }
    IEnumerator AutoCloseAnim()
    {
    	yield return new WaitForSeconds(3f);
    	au.enabled = true;
    	fanTouched = false;
    	fanON1 = true;
    	fx.SetActive(true);
        pusher.SetActive(true);
    	fan.fanSpeed = 15;

    }
}
