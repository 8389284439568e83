/*
 * Pushes any Bomb1 object that enters this trigger along dir with strength force, locks its
 * rigidbody with wayToBlock, and turns au on for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ARacpush : MonoBehaviour
{

    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    public AudioSource au;


    void OnTriggerEnter(Collider collider)
    {
        
        if (collider.gameObject.tag == "Bomb1" ) 
          {

            au.enabled = true;
            StartCoroutine("wait");
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // Only the second assignment lasts, so the bomb ends up with exactly the wayToBlock
            // constraints.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        au.enabled = false;
    } 


}
