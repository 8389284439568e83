/*
 * Pushes a bomb that stays in this trigger along dir on every physics step, and keeps it moving
 * only in the Y-Z plane.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class v1Puller : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {
            Debug.Log("bomb came kid");
            StartCoroutine("wait");
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // Only the last assignment stays, so any other freeze set earlier is cleared and X
            // becomes the only locked axis.
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(.2f);
    }

}
