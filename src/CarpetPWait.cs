/*
 * Pushes each object tagged Bomb1 that enters this trigger with one AddForce of dir scaled by
 * cforce. A coroutine can set cforce to 14 after 0.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarpetPWait : MonoBehaviour {

    public Vector3 dir;
    public float cforce;
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {

            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * cforce);

        }


    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.2f);
        cforce = 14f;
    }


}
