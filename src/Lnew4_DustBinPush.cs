/*
 * Pushes a body tagged Bomb1 while it stays in contact, but only while the bin driven by
 * Lnew4_Dustbin is open and a tap is recent.
 */
using UnityEngine;
public class Lnew4_DustBinPush : MonoBehaviour {

	public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;
	void OnCollisionStay(Collision collider){
		if (collider.gameObject.tag=="Bomb1"&& Lnew4_Dustbin.doorTouched && Lnew4_Dustbin.screentouched ) {
			// Runs every physics step while the contact lasts, so with dir (0,0,1) and force 5 the
			// body gets (0,0,5) of force each step.
			collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
			collider.gameObject.GetComponent<Rigidbody>().constraints= RigidbodyConstraints.None;
			// This overwrites the line above, so the constraints end up as wayToBlock.
			collider.gameObject.GetComponent<Rigidbody>().constraints= wayToBlock;
		}

	}
}
