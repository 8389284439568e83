/*
 * Stops this animator for good when a Bomb1 object enters the trigger, since nothing here turns it
 * back on.
 */
using UnityEngine;


public class stopAnimFrika : MonoBehaviour

{
    public Animator anim;



    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            this.anim.enabled = false;
        }

    }
}
