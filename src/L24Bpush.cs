/*
 * Pushes a colliding "Bomb1" along dir scaled by force, but only while L24Bed is open and its
 * screentouched flag is up.
 */
using UnityEngine;

public class L24Bpush : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;


    void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && L24Bed.doorTouched == true && L24Bed.screentouched == true)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // This is overwritten on the next line, so the body keeps only the wayToBlock
            // constraints.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

        }
    }




}
