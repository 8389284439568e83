/*
 * Pushes a Bomb1 object that starts colliding here along dir by force and locks its Z position,
 * only while table5.doorTouched and table5.screentouched are both true.
 */
using UnityEngine;

public class pushbomb9two : MonoBehaviour
{
	public float force;

	public Vector3 dir;

	private void OnCollisionEnter(Collision collider)
	{
		if (collider.gameObject.tag == "Bomb1" && table5.doorTouched && table5.screentouched)
		{
			collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
            
		}
	}
}
