/*
 * Redirects a Bomb1-tagged object entering this trigger only when both bookrack_touch static flags
 * are true: it pushes the object along dir and freezes the axes set in wayToBlock.
 */
using UnityEngine;


public class Way_Deci_Trigger : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Bomb1" && bookrack_touch.doorTouched == true && bookrack_touch.screentouched == true)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }
}
