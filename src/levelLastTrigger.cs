/*
 * When a collider tagged "Bomb1" enters the trigger, chan and the top house are hidden, the "cam"
 * animation flag is set, and levelLast.startIce is called.
 */
using UnityEngine;

public class levelLastTrigger : MonoBehaviour
{
    public static  levelLastTrigger instance = null;
    public GameObject topHouse;
    public Animator anim;
    public GameObject chan;
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Bomb1")
        {
            chan.SetActive(false);
            topHouse.SetActive(false);
            anim.SetBool("cam", true);
            levelLast.instance.startIce();


        }
    }

   
}
