/*
 * Pushes a touching Bomb1-tagged rigidbody by dir * force on each physics step of contact, but
 * only while both static flags on L31Dustbin are set.
 */
using UnityEngine;

public class DustbinPush : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (L31Dustbin.doorTouched && L31Dustbin.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // Overwrites the None set just above, so the net result is wayToBlock.
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
            }
        }
    }
}
