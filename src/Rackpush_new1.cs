/*
 * Pushes a bomb that collides with the rack, but only while Rack_new1 reports the rack as open and
 * the screen as recently touched.
 */
using UnityEngine;

public class Rackpush_new1 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    void OnCollisionEnter(Collision collider)
    {
        // Both static flags must be true. Once either is cleared by a close, the auto-close or the
        // touch-end delay, collisions have no effect.
        if (collider.gameObject.tag == "Bomb1" && Rack_new1.doorTouched && Rack_new1.screentouched)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
