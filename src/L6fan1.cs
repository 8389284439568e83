/*
 * Turns a fan on when a Fan-tagged collider is tapped. It speeds frot up, sets the static fanON1
 * flag and shows fx and the pusher object. A later tap, or AutoCloseAnim after three seconds,
 * turns all of it off again. fanTouched, set shortly after opening, decides whether a tap closes
 * the fan.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

public class L6fan1 : MonoBehaviour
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
        
        fan.fanSpeed = 2f;
    }

    // Update is called once per frame
    void Update()
    {
   		if (Input.touchCount > 0)
    	{
    		if(Input.GetTouch(0).phase == TouchPhase.Began)
    		{

        		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        		RaycastHit hit;
     
        		if (Physics.Raycast (ray, out hit)) 
        		{
        	 		if(hit.collider.CompareTag("Fan") )
        	 		{ 

        	 			if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null) return;



        	 			au.enabled = true;
        	 			frot.fanSpeed = 15f;
        	 			fanON1 = true;
        	 			fx.SetActive(true);
        	 			pusher.SetActive(true);
        				StartCoroutine("Wait", 1);
        				StartCoroutine("AutoCloseAnim");
        	 		}

        		}
        	}
    

        	// fanTouched becomes true only 0.02 s after the opening tap, so the tap that turns the
        	// fan on cannot turn it off.
        	if(Input.GetTouch(0).phase == TouchPhase.Began)
    		{

        		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        		RaycastHit hit;
     
        		if (Physics.Raycast (ray, out hit)) 
        		{
        	 		if(hit.collider.CompareTag("Fan") && fanTouched == true)
        	 		{
        	 			au.enabled = false;
        	 			StopCoroutine("AutoCloseAnim");
        	 			fanTouched = false;
        	 			fanON1 = false;
        	 			fx.SetActive(false);
        	 			pusher.SetActive(false);
        	 			// Lerping from 2 toward 0 by one frame's deltaTime gives a speed just
        	 			// under 2: at 0.02 s it is 2 − 2 × 0.02 = 1.96.
        	 			frot.fanSpeed = Mathf.Lerp(2f, 0f, Time.deltaTime);
        				StartCoroutine("Wait2", 1);
        	 		}

        		}
        	}

    	}
    }



	private IEnumerator Wait()
	{
    	
   		yield return new WaitForSeconds(0.02f);
    	fanTouched = true;

	}

	private IEnumerator Wait2()
	{
    	
   		yield return new WaitForSeconds(0.02f);
    	fanTouched = false;

	}

private IEnumerator AutoCloseAnim()
	{
    	
   		yield return new WaitForSeconds(3f);
   		// Same shutdown as a closing tap, run when no second tap arrives within three seconds.
   		au.enabled = false;
    	fanTouched = false;
    	fanON1 = false;
 			fx.SetActive(false);
 			pusher.SetActive(false);
 			frot.fanSpeed = Mathf.Lerp(2f, 0f, Time.deltaTime);

	}
}
