/*
 * Sets the animator bool "cam" when a "Bomb1" enters this trigger, and clears it on the first
 * frame after that in which retryClicked is seen.
 */
using UnityEngine;

public class L24Cam : MonoBehaviour {

    public Animator anim;
    public bool  ANIMdone ; 
   public static bool retryClicked;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (retryClicked && ANIMdone)
        {
            anim.SetBool("cam", false);
            retryClicked = false;
            ANIMdone = false;
        }
        // retryClicked is consumed on every frame it is seen, even when no animation has played,
        // so it never carries over to a later trigger.
        if (retryClicked)
        {
            retryClicked = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("cam", true);
            ANIMdone = true;

        }


    }
}
