/*
 * Homes this object on any of six bondam bomb clones, from Bondam Bomb(Clone) through Bondam Bomb
 * 5(Clone), while that bomb stays in its trigger and Level22Manager.BB is true. Every case does
 * the same thing: look the bomb up by name, face it with LookAt, and step forward in local space
 * at FollowSpeed. Only the name and the log text differ between cases.
 */
using UnityEngine;

public class Bondamfollowlvl22 : MonoBehaviour
{
    public Transform Bondam;
    public Transform my;

    public float FollowSpeed;


    void OnTriggerStay(Collider other)
    {

        // The names are distinct, so at most one of these blocks runs for a given collider.
        if (other.gameObject.name == ("Bondam Bomb(Clone)") && Level22Manager.BB == true)

        {
            Bondam = GameObject.Find("Bondam Bomb(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);

                // With FollowSpeed 4 and a 0.02 s fixed step, each trigger-stay call moves the
                // object 0.08 units toward the bomb.
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 1(Clone)") && Level22Manager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 1(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam2 found");
                transform.LookAt(Bondam);

                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        // Each added bomb name needs its own block here; a clone whose name is not listed is
        // ignored.
        if (other.gameObject.name == ("Bondam Bomb 2(Clone)") && Level22Manager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 2(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam3 found");
                transform.LookAt(Bondam);


                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 3(Clone)") && Level22Manager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 3(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam4 found");
                transform.LookAt(Bondam);


                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 4(Clone)") && Level22Manager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 4(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam5 found");
                transform.LookAt(Bondam);


                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        // Level22Manager.BB is checked in every block, so clearing it stops all homing at once.
        if (other.gameObject.name == ("Bondam Bomb 5(Clone)") && Level22Manager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 5(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam6 found");
                transform.LookAt(Bondam);


                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }

    }
}
