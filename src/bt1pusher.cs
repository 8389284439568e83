/*
 * While a Bomb1-tagged rigidbody stays in contact and both bigtrolley1 flags are true, pushes it
 * by dir*force on each collision-stay callback and sets its constraints to wayToBlock.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class bt1pusher : MonoBehaviour {

	/// <summary>
	/// At the default of zero the push adds no force.
	/// </summary>
	public float force = 0;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;

	void OnCollisionStay (Collision collider) {
		if (collider.gameObject.tag == "Bomb1" && bigtrolley1.doorTouched && bigtrolley1.screentouched) {
			collider.gameObject.GetComponent<Rigidbody>().AddForce (dir*force);
			collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.gameObject.GetComponent<Rigidbody>().constraints =wayToBlock;
		}
	}
}
