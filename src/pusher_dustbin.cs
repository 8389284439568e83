/*
 * Pushes a Bomb1 object that starts colliding here along dir by force, then replaces its
 * constraints with wayToBlock. This only happens while prop_dustbin's doorTouched and
 * screentouched flags are both true.
 */
using UnityEngine;

public class pusher_dustbin : MonoBehaviour
{
	public float force;

	public Vector3 dir;

	public RigidbodyConstraints wayToBlock;

	private void OnCollisionEnter(Collision collider)
	{
		if (collider.gameObject.tag == "Bomb1" && prop_dustbin.doorTouched && prop_dustbin.screentouched)
		{
			collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
			collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
		}
	}
}
