/*
 * While broom1_touch has both of its flags set, each physics step of contact pushes a Bomb1 object
 * along dir by force, and the bomb's constraints end as wayToBlock.
 */
using UnityEngine;

public class broom1_push : MonoBehaviour {

	public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;



	private void OnCollisionStay(Collision collider)
	 {
		if (collider.gameObject.tag == "Bomb1" && broom1_touch.doorTouched && broom1_touch.screentouched)
		{
			collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
			collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

		}

	
	}
}
