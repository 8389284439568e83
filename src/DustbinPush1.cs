/*
 * As long as an object tagged Bomb1 stays in contact and L31Dustbin1 reports both doorTouched and
 * screentouched, its rigidbody gets a dir * force push every physics step.
 */
using UnityEngine;

public class DustbinPush1 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (L31Dustbin1.doorTouched && L31Dustbin1.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // The final constraints are wayToBlock; the None line has no lasting effect.
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
            }
        }
    }
}
