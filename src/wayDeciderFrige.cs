/*
 * While the bomb stays touching this collider and fridge_touch reports both doorTouched and
 * screentouched, each physics step pushes it by dir times force and sets its constraints to
 * wayToBlock.
 */
using UnityEngine;

public class wayDeciderFrige : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {

            if (fridge_touch.doorTouched && fridge_touch.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);

                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



            }

        }
    }
}
