/*
 * Plays a reaction when an object tagged guard is tapped outside UI: it sets Isguard and
 * humnTouched and hides redZone. After 6 seconds AutoCloseAnim resets both and shows redZone
 * again; each new tap restarts that timer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class guardControl: MonoBehaviour {
	public bool humnTouched;
	public Animator anim;
	
	public GameObject redZone;
	// Use this for initialization
	void Start () {
		redZone.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch (0).phase == TouchPhase.Began)
			{
				Ray ray=Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit; 
				if (Physics.Raycast(ray,out hit) && hit.collider.CompareTag ("guard"))
				{
					if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || 
						   EventSystem.current.currentSelectedGameObject != null)
					{ 
						return;
					}
					anim.SetBool ("Isguard", true);
					humnTouched=true;
					Debug.Log ("guard touched");
					redZone.SetActive (false);
                    // Restarting the timer means rapid taps keep the reaction going for 6 seconds
                    // from the last tap.
                    StopCoroutine("AutoCloseAnim");
                    StartCoroutine("AutoCloseAnim");
                }
			}
		}
		
	}
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(6f);
        anim.SetBool("Isguard", false);
        humnTouched = false;
        redZone.SetActive(true);
    }
}
