/*
 * Every physics step that an object tagged Bomb1 stays in contact while
 * L31CoolDrinkTrolly.doorTouched and screentouched are both true, its rigidbody is pushed along
 * dir scaled by force.
 */
using UnityEngine;

public class CoolDrinkTrollyPush : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (L31CoolDrinkTrolly.doorTouched && L31CoolDrinkTrolly.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // Only this assignment survives, so the constraints end as wayToBlock.
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
            }
        }
    }
}
