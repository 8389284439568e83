/*
 * While Bondam Bomb(Clone) or Bondam Bomb 1(Clone) stays in this object's trigger and
 * Level23Manager.BB is true, this object faces that bomb and moves toward it at FollowSpeed units
 * per second.
 */
using UnityEngine;

public class BondamFollowLvl24 : MonoBehaviour
{
    public Transform Bondam;
    public Transform my;

    public float FollowSpeed;


    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.name == ("Bondam Bomb(Clone)") && Level23Manager.BB == true)

        {
            Bondam = GameObject.Find("Bondam Bomb(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);

                // Translate uses local axes, so forward here is the direction LookAt just set; the
                // distance per step is FollowSpeed times the fixed step.
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 1(Clone)") && Level23Manager.BB == true)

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
