using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class L5fan1 : MonoBehaviour {


	bool fanTouched=false;
	int speed;
	public GameObject fx;
	public GameObject pusher;
	public static bool fanON1 = false;
	public AudioSource au;
	// Use this for initialization
	void Start () {
		
		fan.fanSpeed = 2;

	}

	// Update is called once per frame
	void Update () {


		// If there is a touch (On mobile) we can do:
		if (Input.touchCount > 0) {
			// We need to check if the touch is just staring, as to drag is considered as multi-staps.
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				// We need to convert the touch position to where it is located in the world:
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				// We check if the Ray we sent hits anything, and if it hits this object:
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag ("Fan")) {
						if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||
							EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						au.enabled = true;
						frot.fanSpeed = 15 ;
						fanON1=true;
						fx.SetActive (true);
						pusher.SetActive (true);
						StartCoroutine ("Wait", 1);
						StartCoroutine ("AutoCloseAnim");
					}
					if (hit.collider.CompareTag ("Fan") && fanTouched ) {
						au.enabled = false;
						StopCoroutine ("AutoCloseAnim");
						fanTouched = false;
						fanON1 = false;
						fx.SetActive (false);
						pusher.SetActive(false);
						frot.fanSpeed = Mathf.Lerp (2, 0, Time.deltaTime);
						StartCoroutine ("Wait2", 1);
					}
				}
			}
		}


	}
	IEnumerator Wait(){
		yield return new WaitForSeconds (0.02f);
		fanTouched = true;
	}

	IEnumerator Wait2(){
		yield return new WaitForSeconds (0.02f);
		fanTouched = false;
	}
	IEnumerator AutoCloseAnim(){
		yield return new WaitForSeconds (3);
		au.enabled = false;
		fanTouched = false;
		fanON1 = false;
		fx.SetActive (false);
		pusher.SetActive(false);
		frot.fanSpeed = Mathf.Lerp (2, 0, Time.deltaTime);
	}
}
