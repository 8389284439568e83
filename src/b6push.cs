/*
 * Pushes the bomb by dir times force on each physics step it stays in contact, provided both
 * basket6 touch flags are set.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class b6push : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && basket6.doorTouched && basket6.screentouched)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // Clearing and then setting leaves the bomb constrained exactly as wayToBlock says.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

        }
    }
}
