/*
 * Toggles the 'Ischair' Animator bool on colliders tagged propName, with no UI check and no
 * automatic close. Wait sets propOpen and the static fanTouched 0.02 seconds after an opening tap,
 * so the next tap falls into the closing branch, which clears them and the static fancep.
 */
using UnityEngine;
using System.Collections;

public class fan_touch : MonoBehaviour {
	public string propName;
	public Animator anim;
	public static bool fanTouched;
	public static bool fancep;
	private bool propOpen;


	// Update is called once per frame
	void Update () {
			if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
					Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
					RaycastHit hit;
					if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.CompareTag (propName)) {
						fancep = true;
							anim.SetBool ("Ischair", true);
							StartCoroutine ("Wait", 1);
						}
				if (hit.collider.CompareTag (propName) && propOpen) {
					propOpen = false;
					fanTouched = false;
					fancep = false;
					anim.SetBool ("Ischair", false);
							StartCoroutine ("Wait2", 1);
						}
					
				}
			}
		}
	}
	IEnumerator Wait()
	{
		yield return new WaitForSeconds (.02f);
		propOpen = true;
		fanTouched = true;

	}
		IEnumerator Wait2()
	{
	
				yield return new WaitForSeconds (.02f);
				propOpen = false;
				fanTouched = false;

			}
}
