using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
public class L5lamp : MonoBehaviour {

	public static bool doorTouched=false;
	public static bool screentouched = false;
	public Animator anim;
	public AudioSource au;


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
					if (hit.collider.CompareTag ("Table")) {
						if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||
							EventSystem.current.currentSelectedGameObject != null)
						{
							return;
						}
						au.enabled = true;
						doorTouched = true;
						StartCoroutine ("offsfx");
						screentouched = true;					
						anim.SetBool ("Islamp", true);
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



IEnumerator Wait2(){
		yield return new WaitForSeconds (0.02f);
		anim.SetBool("Islamp",false);
	}

IEnumerator WaitScreen(){
	yield return new WaitForSeconds (0.5f);
	screentouched =false;
	doorTouched = false;
}
IEnumerator offsfx(){
	yield return new WaitForSeconds (1);
	au.enabled = false;
	doorTouched = false;

}

}
