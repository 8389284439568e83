/*
 * On collision, pushes an object tagged "Bomb1" along dir scaled by force and sets its constraints
 * to wayToBlock, but only while both Lnew3_RACK touch flags are true.
 */
using UnityEngine;

public class Lnew3_Rpush : MonoBehaviour
{
	public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;

	void OnCollisionEnter(Collision collider)
	{
			if (collider.gameObject.tag == "Bomb1" && Lnew3_RACK.doorTouched == true && Lnew3_RACK.screentouched == true) 
			{
				collider.gameObject.GetComponent<Rigidbody> ().AddForce (dir * force);
				collider.gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				collider.gameObject.GetComponent<Rigidbody> ().constraints = wayToBlock;
			}
	}
}
