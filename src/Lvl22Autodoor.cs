/*
 * Sets the Animator bool Isdoor true while a Bomb1-tagged collider stays inside this trigger, and
 * false when that collider leaves.
 */
using System.Collections;
using UnityEngine;

public class Lvl22Autodoor : MonoBehaviour
{

    public Animator anim;


    IEnumerator Close()
    {
        yield return new WaitForSeconds(2f);
        anim.SetBool("Isdoor", false);
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            Debug.Log("bomb entered");
            anim.SetBool("Isdoor", true);
        }


    }


    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            Debug.Log("bomb entered");
            anim.SetBool("Isdoor", false);
        }
    }


}
