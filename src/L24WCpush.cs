/*
 * Pushes a body tagged "Bomb1" that collides with this object along dir scaled by force, but only
 * while the static doorTouched and screentouched flags from L24WheelChair are both true.
 */
using UnityEngine;

public class L24WCpush : MonoBehaviour
{      
    public float force;

    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    private void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (L24WheelChair.doorTouched == true)
            {
                if (L24WheelChair.screentouched == true)
                {
                    collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                    collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                    // The None assignment is replaced straight away, so after a qualifying hit the
                    // body is left with wayToBlock as its constraints.
                    collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
                }
            }
        }
    }
}
