/*
 * Plays a character reaction when an object tagged drunk is tapped: it sets Isdrunk, hides redZone
 * and Sight, and enables the Character audio source. Touches over UI or made while a UI element is
 * selected are ignored. Each accepted tap starts two timers: the audio is disabled after 2.5
 * seconds, and after 6 seconds Isdrunk and humnTouched are reset and redZone and Sight are shown
 * again.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class drunk : MonoBehaviour {
	public bool humnTouched;
	public Animator anim;

	public GameObject redZone;
    public AudioSource Character;
    public GameObject Sight;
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
				if (Physics.Raycast(ray,out hit) && hit.collider.CompareTag ("drunk"))
				{
					if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || 
						   EventSystem.current.currentSelectedGameObject != null)
					{ 
						return;
					}
					anim.SetBool ("Isdrunk", true);
					humnTouched=true;
					Debug.Log ("drunk touched");
					redZone.SetActive (false);
                    Character.enabled = true;
                    Sight.SetActive(false);
                    // Stopping before starting restarts both timers, so a repeated tap extends the
                    // reaction from that tap instead of letting an older timer end it early.
                    StopCoroutine("AutoCloseAnim");
                    StopCoroutine("AutoCloseSFX");
                    StartCoroutine("AutoCloseAnim");
                    StartCoroutine("AutoCloseSFX");
                }
			}
		}
		
	}
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(6f);
        anim.SetBool("Isdrunk", false);
        humnTouched = false;
        redZone.SetActive(true);
        Sight.SetActive(true);
    }
    IEnumerator AutoCloseSFX()
    {
        yield return new WaitForSeconds(2.5f);
        Character.enabled = false;
    }
}
