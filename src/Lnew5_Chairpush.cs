/*
 * Pushes a bomb entering this trigger along dir scaled by force, but only while Lnew5_Chair's
 * doorTouched and screentouched are both set. The bomb's constraints end up as wayToBlock.
 */
using UnityEngine;

public class Lnew5_Chairpush : MonoBehaviour {

    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1" && Lnew5_Chair.doorTouched && Lnew5_Chair.screentouched)
        {

            other.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);

            other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            other.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



        }

    }



}
