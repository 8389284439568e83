/*
 * Redirects the bomb while it stays in contact, but only in physics steps where dressing_touch
 * reports both doorTouched and screentouched; each such step adds another push of dir times force
 * and sets the constraints to wayToBlock.
 */
using UnityEngine;

public class wayDecider_dressing : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {

            
            if (dressing_touch.doorTouched && dressing_touch.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;


            }

        }
    }
}
