/*
 * Pushes a Bomb1 object along dir on every physics step of contact, but only while the table
 * reports both doorTouched and screentouched.
 */
using UnityEngine;

public class ftablepush26 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && L26fTable.doorTouched == true && L26fTable.screentouched == true)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // Clearing the constraints and then setting wayToBlock leaves wayToBlock as the final
            // value.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
