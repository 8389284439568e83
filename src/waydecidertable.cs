/*
 * Pushes a Bomb1-tagged body along dir times force on every physics step of contact and sets its
 * constraints to wayToBlock.
 */
using UnityEngine;

public class waydecidertable : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    private void OnCollisionStay(Collision collider)
    {
       
        if (collider.gameObject.tag == "Bomb1")
        {
            // Both table3 flags must be true on the same step; until then the body rests against
            // this collider without being pushed.
            if (table3.doorTouched == true && table3.screentouched == true)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

            }
        }
    }
}
