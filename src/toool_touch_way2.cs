/*
 * While an object tagged "Bomb1" stays in contact, it pushes that object along dir times force,
 * but only while toool_touch2 reports both doorTouched and screentouched. The push then leaves the
 * bomb's Rigidbody with the wayToBlock constraints.
 */
using UnityEngine;

public class toool_touch_way2 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (toool_touch2.doorTouched)
            {
                if (toool_touch2.screentouched == true)
                {
                    collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                    // Constraints end as wayToBlock, since the second assignment replaces None.
                    collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                    collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
                }
            }
        }
    }
}
