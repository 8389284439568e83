/*
 * Each physics step the bomb stays touching this collider while rackNew.doorTouched and
 * rackNew.screentouched are both true, it gets another push of dir times force and its constraints
 * become wayToBlock.
 */
using UnityEngine;

public class waydeciderRack : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (rackNew.doorTouched && rackNew.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



            }
        }

    }
}
