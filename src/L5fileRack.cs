using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;


public class L5fileRack : MonoBehaviour {
	public float speed;
	public static bool touchedd =false;
	public static bool doorTouched =false;
	public Animator anim;
	public static bool screentouched = false;
	public AudioSource sfx;


	void Start() {
		blast.hasHouseExploded = false;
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
		if (hit.collider.CompareTag ("BookRack")) {
		if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||
			EventSystem.current.currentSelectedGameObject != null)
		{
				return;
		}
					touchedd = true;
					sfx.enabled = true;
					StartCoroutine ("offsfx");
					screentouched = true;					
					anim.SetBool ("Israck", true);

				StartCoroutine ("Wait", 1);
				StartCoroutine ("AutoCloseAnim");
		}
		if (hit.collider.CompareTag ("BookRack") && doorTouched) {
					sfx.enabled = true;
					StartCoroutine ("offsfx");
					Debug.Log ("chair closed");
					StopCoroutine("AutoCloseAnim");
					doorTouched = false;
					anim.SetBool ("Israck", false);
					StartCoroutine ("Wait2", 1);
		}
	
		}
		}
		}

		if(Input.touchCount > 0) 
		{
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				StartCoroutine("WaitScreen");
			}
		}


	}
	IEnumerator Wait(){
		yield return new WaitForSeconds (0.05f);
		doorTouched = true;
	}
	IEnumerator Wait2(){
		yield return new WaitForSeconds (0.05f);
		doorTouched = false;


	}
	IEnumerator WaitScreen(){
		yield return new WaitForSeconds (0.5f);
		screentouched =false;
	}
	IEnumerator AutoCloseAnim(){
		yield return new WaitForSeconds (2f);
		doorTouched = false;
		anim.SetBool ("Israck", false);
	}
	IEnumerator offsfx(){
		yield return new WaitForSeconds (0.5f);
		sfx.enabled = false;
		touchedd = false;
	}

   
}
