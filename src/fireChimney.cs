/*
 * Lights the chimney once: a tap whose ray first hits a 'chimney' collider, unless it is over UI
 * or a UI element is selected, sets bomb1Ice.instance.isMoving, hides text and fLight, shows fire
 * and sets chimneyON.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class fireChimney : MonoBehaviour {

	public static fireChimney instance = null;
	public GameObject fire;
	public GameObject fLight;
	public GameObject text;
	public bool chimneyON;

	void Awake(){
		// The instance that awoke most recently is the one reached through instance.
		instance = this;
	} 
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag ("chimney")) {
						if (EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || EventSystem.current.currentSelectedGameObject != null) {
							return;
						}
						bomb1Ice.instance .isMoving = true;
						text.SetActive (false);
						chimneyON = true;
					fire.SetActive (true);
					fLight.SetActive (false);
					// Disabling the component stops Update, so later taps are ignored.
					this.enabled = false;
					}
				}
			}

		}
	}
}
