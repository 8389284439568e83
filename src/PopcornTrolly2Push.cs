/*
 * While both of L31PopcornTrolly2's touch flags are set, each physics step of contact pushes a
 * Bomb1 object along dir by force.
 */
using UnityEngine;

public class PopcornTrolly2Push : MonoBehaviour {

	public float force;
	public Vector3 dir;
    public RigidbodyConstraints wayToBlock;



    private void OnCollisionStay(Collision collider)
	 {
        if (collider.gameObject.tag == "Bomb1" && L31PopcornTrolly2.doorTouched && L31PopcornTrolly2.screentouched)
		{
			collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // The None value is replaced at once, so the bomb ends up with wayToBlock.
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

        }

	
	}
}
