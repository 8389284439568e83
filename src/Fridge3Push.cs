/*
 * Pushes a Bomb1-tagged rigidbody that stays in contact along dir with strength force, every
 * physics step, but only while L31Fridge2.doorTouched and L31Fridge2.screentouched are both true.
 */
using UnityEngine;

public class Fridge3Push : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            // Both flags are read through the class name, so this sees whatever state L31Fridge2
            // last set.
            if (L31Fridge2.doorTouched && L31Fridge2.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
            }
        }
    }
}
