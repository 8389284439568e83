/*
 * Pushes the bomb by dir times force in every physics step it stays touching this collider, with
 * no other condition, and sets its constraints to wayToBlock.
 */
using UnityEngine;

public class waydecider_fridge : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;




        }
    }
}
