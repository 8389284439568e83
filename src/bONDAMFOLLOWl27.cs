/*
 * Makes this object chase the Bondam bomb clone. While the clone is inside this trigger and
 * Lvl27Manager.BB is set, the object turns to face the clone and moves toward it at FollowSpeed
 * units per second.
 */
using UnityEngine;

public class bONDAMFOLLOWl27 : MonoBehaviour {
    public Transform Bondam;
    public Transform my;
    public float FollowSpeed;


    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Bondam Bomb 22(Clone)"&&Lvl27Manager.BB)
        {


            Bondam = GameObject.Find("Bondam Bomb 22(Clone)").transform;

            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);
                transform.Translate(Vector3.forward * FollowSpeed*Time.deltaTime);


            }


        
    }

    }
}
