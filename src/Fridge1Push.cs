/*
 * Uses L31Fridge's doorTouched and screentouched as a gate: while both hold and a Bomb1-tagged
 * object touches this collider, that object is pushed by dir * force each physics step.
 */
using UnityEngine;

public class Fridge1Push : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (L31Fridge.doorTouched && L31Fridge.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // Net constraints after this method are wayToBlock.
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
            }
        }
    }
}
