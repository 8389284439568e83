/*
 * Frees every position and rotation axis of the bomb's Rigidbody when it hits this collider.
 */
using UnityEngine;

public class wayDeciderNon : MonoBehaviour
{

    void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        }
    }

}
