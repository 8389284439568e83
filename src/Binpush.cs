/*
 * While it stays in contact with a Bomb1-tagged body, pushes that body by dir times force on each
 * contact step and sets its constraints to wayToBlock, but only while a tap on the bin has set
 * both DustBin.screentouched and DustBin.doorTouched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Binpush : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    private void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && DustBin.doorTouched && DustBin.screentouched)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }

    }
}//class end
