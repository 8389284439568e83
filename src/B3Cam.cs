/*
 * Plays the camera's reaction when a "Bomb1" object enters its trigger. The static instance lets
 * Bonus3Manager reset the "Isfun" flag on restart.
 */
using UnityEngine;

public class B3Cam : MonoBehaviour
{


    public static B3Cam instance = null;
    public Animator anim;

    void Awake()
    {
        instance = this;
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("Isfun", true);
        }
    }
}
