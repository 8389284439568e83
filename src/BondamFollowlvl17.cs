/*
 * While Bondam Bomb(Clone) or Bondam Bomb 1(Clone) stays in this object's trigger and lvl9.BB is
 * true, this object turns toward that bomb and moves to it at FollowSpeed units per second.
 */
using UnityEngine;

public class BondamFollowlvl17 : MonoBehaviour
{
   

    public Transform Bondam;
    public Transform my;



    public float FollowSpeed;


    void OnTriggerStay(Collider other)
{

        if (other.gameObject.name == ("Bondam Bomb(Clone)") && lvl9.BB == true)

        {
        Bondam = GameObject.Find("Bondam Bomb(Clone)").transform;


            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);

                // Movement happens only in trigger-stay calls, so the object stops once the bomb
                // leaves the trigger or the flag clears.
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }

        }
        if (other.gameObject.name == ("Bondam Bomb 1(Clone)") && lvl9.BB == true)
        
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
