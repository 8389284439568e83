/*
 * While an object named Bondam Bomb(Clone) or Bondam Bomb 1(Clone) stays inside this trigger and
 * Lvl26Manager.BB is true, this object turns to face that bomb and moves toward it at FollowSpeed.
 */
using UnityEngine;

public class bONDAMFOLLOWl26 : MonoBehaviour
{
    public Transform Bondam;
    public Transform my;
    public float FollowSpeed;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Bondam Bomb(Clone)" && Lvl26Manager.BB == true)
        {
            // GameObject.Find returns an active object with that name, which need not be the other
            // collider when several objects share the name.
            Bondam = GameObject.Find("Bondam Bomb(Clone)").transform;
            if (Bondam)
            {
                Debug.Log("Bondam1 found");
                transform.LookAt(Bondam);
                transform.Translate(Vector3.forward * FollowSpeed * Time.deltaTime);
            }
        }

        if (other.gameObject.name == "Bondam Bomb 1(Clone)" && Lvl26Manager.BB == true)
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
