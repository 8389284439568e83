/*
 * While a collider tagged "Bomb1" stays in contact, pushes its Rigidbody along dir scaled by force
 * on each physics step, but only when both DHdressingTable static flags are true. It then sets
 * that body's constraints to wayToBlock.
 */
using UnityEngine;

public class DHdressingTablePUSH : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && DHdressingTable.doorTouched && DHdressingTable.screentouched)
        {

            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);

            // The None assignment is replaced on the next line, so the constraints end as
            // wayToBlock. The colliding object must have a Rigidbody, or GetComponent returns null
            // and these calls throw.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
