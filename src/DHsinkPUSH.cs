/*
 * Pushes objects tagged Bomb1 that stay in contact with this collider, but only while DHsink has
 * both doorTouched and screentouched set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DHsinkPUSH : MonoBehaviour
{
    public float force;

    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;


    void OnCollisionStay(Collision collider)
    {


        if (collider.gameObject.tag == "Bomb1")
        {
            if (DHsink.doorTouched && DHsink.screentouched)
            {
                // This runs on every physics step that the contact lasts, so the push builds up
                // over time; the length of dir also scales the force.
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // The constraints end up equal to wayToBlock.
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



            }
        }

    }
}
