/*
 * Drives the Animator's Istrans flag: true while a Bomb1-tagged collider is inside this trigger,
 * false when it leaves, and forced false every frame once either blast has exploded.
 */
using UnityEngine;

public class transparency : MonoBehaviour
{
    public static transparency instance = null;
    public Animator anim;
    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (blast.hasExploded || lvl9Blast.hasExploded)
        {
            anim.SetBool("Istrans", false);


        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("Istrans", true);




        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            anim.SetBool("Istrans", false);



        }



    }

}
