/*
 * Redirects the bomb once per fresh contact, and only if bookrack_touch.doorTouched and
 * bookrack_touch.screentouched are both true then; the push is dir times force and the constraints
 * become wayToBlock.
 */
using UnityEngine;

public class wayDeciderBookrack : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {

            if (bookrack_touch.doorTouched && bookrack_touch.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);

                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



            }

        }
    }
}
