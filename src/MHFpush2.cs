/*
 * On a Bomb1-tagged body entering the trigger, adds dir times force to it once, in that step only,
 * and leaves its constraints at wayToBlock. The sound source is turned on and switched off again 2
 * s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MHFpush2 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    public AudioSource au;
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            au.enabled = true;
            StartCoroutine("wait");
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        au.enabled = false;
    }
}//class end
