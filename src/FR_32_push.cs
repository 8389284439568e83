/*
 * Pushes a Bomb1-tagged body that touches this collider along dir with the given force, but only
 * while both of the fridge's doorTouched and screentouched flags are true.
 */
using UnityEngine;

public class FR_32_push : MonoBehaviour {

    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && Fridge_32.doorTouched && Fridge_32.screentouched) {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            // The body's constraints end up as wayToBlock, which limits the axes the push can move
            // or turn it on.
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
