/*
 * Each physics step that a "Bomb1" body stays in contact while DHlamp3 has both flags up, pushes
 * its Rigidbody by dir * force and sets its constraints to wayToBlock.
 */
using UnityEngine;

public class DHlamppush3 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && DHlamp3.doorTouched == true && DHlamp3.screentouched == true)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);

            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
