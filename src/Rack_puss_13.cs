/*
 * Gives the bomb a one-off push of dir times force when it hits this object while both
 * bookrack_touch flags are set.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class Rack_puss_13 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Bomb1" && bookrack_touch.doorTouched && bookrack_touch.screentouched)
        {
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // Constraints are cleared and then replaced, so the bomb ends up locked exactly as
            // wayToBlock says.
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collision.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
