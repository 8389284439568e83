/*
 * Sets the 'Ischair' Animator bool to true when a tap's ray first hits a collider whose tag equals
 * the tag field, then sets the static doorTouched 0.02 seconds later; it has no closing branch.
 */
using UnityEngine;
using System.Collections;

public class fan1_touch : MonoBehaviour {

	public static bool doorTouched;
	public Animator anim;
	public string tag;
	// Use this for initialization
	void Start () {
		blast.hasHouseExploded = false;
	}

	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag (tag)) {

						anim.SetBool ("Ischair", true);
						StartCoroutine ("Wait", 1);
					} 

				}
			}
		}
	}
	IEnumerator Wait()
	{
		yield return new WaitForSeconds (.02f);
		doorTouched = true;

	}
}
