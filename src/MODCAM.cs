/*
 * Starts the moveCam and trans animations when a Bomb1-tagged object enters the trigger, and
 * resets both once retryClicked is set after that.
 */
using UnityEngine;

public class MODCAM : MonoBehaviour
{
    public Animator anim;
    public Animator walltrans;
    public bool ANIMdone=false;
    
    public static bool retryClicked=false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (retryClicked && ANIMdone)
        {
            anim.SetBool("moveCam", false);
            walltrans.SetBool("trans", false);
            retryClicked = false;
            ANIMdone = false;
        }
        // Any retry signal is consumed within one frame, even when there was no animation to
        // reset.
        if (retryClicked)
        {
            retryClicked = false;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="Bomb1")
        {
            anim.SetBool("moveCam", true);
            walltrans.SetBool("trans", true);
            ANIMdone = true;
        }
    }
}
