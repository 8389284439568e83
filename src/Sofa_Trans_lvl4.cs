/*
 * Drives the animator from the bomb: staying in the trigger sets the "trans" bool true, while
 * leaving it, or a raised static Clicked flag, sets it false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class Sofa_Trans_lvl4 : MonoBehaviour
{
    public Animator anim;
    public static bool Clicked;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("trans", true);
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("trans", false);
        }

    }

    private void Update()
    {

        if (Clicked == true)
        {
            anim.SetBool("trans", false);
            // Clicked is consumed here, so each outside set causes one reset.
            Clicked = false;
        }

    }
}
