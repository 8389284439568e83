/*
 * Gives any object tagged Bomb1 that physically collides here a single push, then locks its
 * movement to the configured constraints.
 */
using UnityEngine;

public class L5drpush : MonoBehaviour {

	public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;



	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "Bomb1") {
			// The push is dir scaled by force, so (1,0,0) with force 50 gives 50 along x.
			collision.gameObject.GetComponent<Rigidbody> ().AddForce (dir * force);
			collision.gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			collision.gameObject.GetComponent<Rigidbody> ().constraints = wayToBlock;
		}
	}



}
