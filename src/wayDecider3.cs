/*
 * Redirects the bomb on first contact, but only if lamp3.forcep and lamp3.doorTouched are both
 * true at that moment; a later change of those flags has no effect until the next fresh collision.
 */
using UnityEngine;

public class wayDecider3 : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && lamp3.forcep && lamp3.doorTouched)
        {

            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



        }
    }
}
