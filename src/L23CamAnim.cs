/*
 * Sets the "Cam" animator bool when an object tagged "Bomb1" enters this trigger, and clears it
 * the next time the static retryClicked flag is seen afterwards.
 */
using UnityEngine;

public class L23CamAnim : MonoBehaviour
{
    public Animator anim;
    public bool ANIMdone;
    public static bool retryClicked ;
    public GameObject Cam1, Cam2;

    
	void Start ()
    {
         
    }

    // Update is called once per frame
    void Update()
    {
        if(retryClicked && ANIMdone)
        {
            anim.SetBool("Cam", false);
            retryClicked = false;
            ANIMdone = false;

        }
        if (retryClicked)
        {
            // retryClicked is consumed on the frame it is read, even when no animation has played.
            retryClicked = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("Cam", true);
            ANIMdone = true;
        }
    }

}
