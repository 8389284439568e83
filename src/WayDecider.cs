/*
 * Redirects the bomb when it first hits this collider: it gets a push of dir scaled by force, then
 * its Rigidbody constraints are set to wayToBlock.
 */
using UnityEngine;

public class WayDecider : MonoBehaviour
{
    public float force;
    
    public Vector3 dir;


    public RigidbodyConstraints wayToBlock;

    void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {

            

                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // wayToBlock replaces the earlier locks rather than adding to them.
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



            

        }
    }
}
