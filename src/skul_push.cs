/*
 * Pushes an object tagged Bomb1 along dir scaled by force on every physics step it stays in
 * contact, but only while skul_touch has both doorTouched and screentouched set; its constraints
 * then become wayToBlock.
 */
using UnityEngine;

public class skul_push : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && skul_touch.doorTouched && skul_touch.screentouched)
        {

            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

        }

    }

}
