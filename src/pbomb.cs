/*
 * While a Bomb1-tagged collider stays in this trigger, pushes it along dir by the static force
 * every physics step and locks its Z position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pbomb : MonoBehaviour
{
    /// <summary>
    /// Shared by every pbomb; wait sets it to 0.5 about 0.2 s after contact, and pushbomb8 sets it
    /// to 0.
    /// </summary>
    public static float force;

    public Vector3 dir;

    private void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {
            Debug.Log("bomb came kid");            table2_touch.tableforce = 0;
            StartCoroutine("wait");

            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);

			collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
		}
	}

	IEnumerator wait()
	{
        yield return new WaitForSeconds(0.2f);
        force = 0.5f;
	}
}
