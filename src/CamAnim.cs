/*
 * Raises the animator's moveCam flag when a collider tagged Bomb1 enters this trigger, and lowers
 * it again once the static retryClicked is seen after that.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CamAnim : MonoBehaviour {
	public Animator anim;
	public bool ANIMdone=false;
	public static bool retryClicked=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (retryClicked && ANIMdone) {
			anim.SetBool ("moveCam", false);
			retryClicked=false;
			ANIMdone=false;
		}

		// A retry that arrives while ANIMdone is still false is dropped in the same frame rather
		// than kept for later.
		if (retryClicked)
		{
			retryClicked =false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bomb1") {
			anim.SetBool ("moveCam", true);
			ANIMdone=true;
		}
	}

}
