/*
 * Pushes a Bomb1 object that bumps this rack by dir * force, then locks its constraints to
 * wayToBlock. This happens only while DressRack reports the rack open and recently touched.
 */
using UnityEngine;

public class DressrackPush1 : MonoBehaviour {

    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;


    void OnCollisionEnter(Collision collider)
    {

        if (collider.gameObject.tag == "Bomb1" && DressRack.doorTouched && DressRack.screentouched)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // The net result is wayToBlock; for example, with dir (1,0,0) and force 300, a
            // one-step push of 300 is applied along x.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }

}
