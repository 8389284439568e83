/*
 * While a Bomb1 object keeps touching this collider and both L26mic flags are set, it is pushed by
 * dir times force on every physics step and given wayToBlock constraints.
 */
using UnityEngine;

public class L26micpush : MonoBehaviour {
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && L26mic.doorTouched && L26mic.screentouched)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
