/*
 * Pushes a touching Bomb1-tagged body along dir times force when both Skel_touch flags are true,
 * then applies wayToBlock constraints.
 */
using UnityEngine;

public class skel_kick : MonoBehaviour
{
	public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;
			
	
		/// <summary>
		/// Runs every physics step while contact lasts, so the push repeats rather than firing
		/// once.
		/// </summary>
		void OnCollisionStay(Collision collider)
	{

		if (collider.gameObject.tag == "Bomb1" && Skel_touch.doorTouched == true && Skel_touch.screentouched == true) {	
			
				collider.gameObject.GetComponent<Rigidbody>().AddForce(dir* force);
				collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
				}
		}
		

	
}
