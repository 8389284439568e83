/*
 * Pulls this object toward specific spawned bomb clones while they overlap its trigger, but only
 * while DuplexHouseManager.BB is set. Each of four blocks matches the colliding object's exact
 * name, finds an object by that name again, then turns to face it and steps forward.
 */
using UnityEngine;

public class BondamFollowlvl14 : MonoBehaviour
{
  public Transform Bondam;
    public Transform my;
    public float FollowSpeed;

    void OnTriggerStay(Collider other)
    {



        //level 14 certain Bomb first characters
        if (other.gameObject.name == "Bondam Bomb(Clone)" && DuplexHouseManager.BB == true)
        {
            // The target comes from a scene-wide name lookup, not from other. When several clones
            // share the name, the first one found is followed.
            Bondam = GameObject.Find("Bondam Bomb(Clone)").transform;

            if (Bondam)
            {
                Debug.Log("Bondam1 found");

                transform.LookAt(Bondam);
                // Translate uses local space by default, so this advances along the facing just
                // set by LookAt, at FollowSpeed units per second.
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }
        }
        if (other.gameObject.name == "Bondam Bomb 1(Clone)" && DuplexHouseManager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 1(Clone)").transform;

            if (Bondam)
            {
                Debug.Log("Bondam2 found");

                transform.LookAt(Bondam);
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }
        }

        //level 14 certain Bomb second characters
        if (other.gameObject.name == "Bondam Bomb 2(Clone)" && DuplexHouseManager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 2(Clone)").transform;

            if (Bondam)
            {
                Debug.Log("Bondam3 found");

                transform.LookAt(Bondam);
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }
        }

        //level 14 certain last character Hammer and Sickle Bomb
        if (other.gameObject.name == "Bondam Bomb 3(Clone)" && DuplexHouseManager.BB == true)
        {
            Bondam = GameObject.Find("Bondam Bomb 3(Clone)").transform;

            if (Bondam)
            {
                Debug.Log("Bondam4 found");

                transform.LookAt(Bondam);
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }
        }
    }

   
}
