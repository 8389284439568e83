/*
 * While a Bomb1-tagged collider stays in this trigger, pushes it along dir by force each physics
 * step and locks its Z position. About 0.2 s after contact, force drops to 0.5, so the inspector
 * value only applies briefly.
 */
using System.Collections;
using UnityEngine;

public class pushbfan9 : MonoBehaviour
{
	public float force;

	public Vector3 dir;

	private void OnTriggerStay(Collider collision)
	{
		if (collision.gameObject.tag == "Bomb1")
		{
			Debug.Log("bomb came kid");

			StartCoroutine("wait");


			collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
			collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
		}
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.2f);
		force = 0.5f;
	}
}
