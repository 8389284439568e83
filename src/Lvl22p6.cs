/*
 * On each physics step that a Bomb1-tagged body stays in contact while Lvl22ch6's doorTouched and
 * screentouched are both set, pushes it by dir * force and sets its Rigidbody constraints to
 * wayToBlock.
 */
using UnityEngine;

public class Lvl22p6 : MonoBehaviour
{

    public float force;    // push force
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && Lvl22ch6.doorTouched && Lvl22ch6.screentouched)

        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;


        }



    }

}
