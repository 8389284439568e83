/*
 * Gives a Bomb1 object entering this trigger one push along dir, sets its constraints to
 * wayToBlock and turns au off two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class l26vcpush : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    public AudioSource au;
    
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            StartCoroutine("wait");
            // The force is applied once, in the default Force mode, so it acts like a single
            // physics step of force.
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }

    private IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        au.enabled = false;
    }
}
