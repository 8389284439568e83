/*
 * While a Bomb1-tagged collider stays in this trigger, pushes it along dir by force each physics
 * step and sets table2_touch.tableforce to 0. About 0.2 s after contact, force drops to 0.5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pushbombOnly : MonoBehaviour
{
    public float force;

    public Vector3 dir;

    private void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {
            Debug.Log("bomb came kid");
            table2_touch.tableforce = 0;
            StartCoroutine("wait");


            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.2f);
        force = 0.5f;
    }
}
