/*
 * While a bomb named Bondam Bomb(Clone) or Bondam Bomb 1(Clone) stays inside this object's trigger
 * and ThreeBM1.BB is true, this object turns to face that bomb and moves toward it at FollowSpeed
 * units per second.
 */
using UnityEngine;

public class BondamfollowLvl13 : MonoBehaviour
{
    public Transform Bondam;
    public Transform my;

    public float FollowSpeed;


    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.name == ("Bondam Bomb(Clone)") && ThreeBM1.BB == true)
            
        {
            Bondam = GameObject.Find("Bondam Bomb(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);

                // Translate works in local space, so after LookAt forward points at the bomb;
                // inside a physics callback Time.deltaTime is the fixed step, e.g. FollowSpeed 5 ×
                // 0.02 = 0.1 units per step.
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 1(Clone)") && ThreeBM1.BB == true)
            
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
