/*
 * While the bomb stays touching this collider and light_touch.doorTouched and
 * light_touch.screentouched are both true, every physics step pushes it by dir times force and
 * sets its constraints to wayToBlock.
 */
using UnityEngine;

public class waydeciderLight : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (light_touch.doorTouched && light_touch.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

            }
        }
    }
}
