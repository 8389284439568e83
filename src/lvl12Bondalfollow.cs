/*
 * Moves this object toward Bondam Bomb(Clone) or Bondam Bomb 1(Clone) while that bomb stays in its
 * trigger and lvl9.BB is true, turning to face it first on every physics step.
 */
using UnityEngine;

public class lvl12Bondalfollow : MonoBehaviour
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

                // Speed is in units per second; FollowSpeed 3 with a 0.02 s fixed step gives 0.06
                // units per call.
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
