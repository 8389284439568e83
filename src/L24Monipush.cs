/*
 * Pushes a "Bomb1" object that collides here, but only while L24MonitorStand has both doorTouched
 * and screentouched set, so the push happens only just after the stand is tapped open.
 */
using UnityEngine;

public class L24Monipush : MonoBehaviour
{

    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (L24MonitorStand.doorTouched)
            {
                if (L24MonitorStand.screentouched)
                {
                    // The force is dir times force, for example (1,0,0) × 400 gives (400,0,0); the
                    // None assignment is replaced on the next line, so the bomb ends with the
                    // wayToBlock constraints.
                    collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                    collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                    collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
                }
            }
        }
    }
}
