/*
 * Steers this object toward a bondam bomb that stays in its trigger. Each bomb name has its own
 * gate: Bondam Bomb 22(Clone) needs level2.BB, and Bondam Bomb 1(Clone) needs levelLast.BB.
 */
using UnityEngine;

public class Bondamfollowlvl15 : MonoBehaviour
{
    public Transform Bondam;
    public Transform my;



    public float FollowSpeed;


    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.name == ("Bondam Bomb 22(Clone)") && level2.BB == true)

        {
            // Find returns the first active object with this name, which is the same object as
            // other when only one such clone exists.
            Bondam = GameObject.Find("Bondam Bomb 22(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);

                // Once per physics step the object faces the bomb and advances FollowSpeed × step
                // along its own forward axis.
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 1(Clone)") && levelLast.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 1(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam2 found");
                transform.LookAt(Bondam);

                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }

    }
}
