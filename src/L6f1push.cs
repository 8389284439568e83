/*
 * Pushes any Bomb1 object that enters this trigger along dir, scaled by force, and replaces its
 * rigidbody constraints with wayToBlock.
 */
using UnityEngine;

public class L6f1push : MonoBehaviour
{
	public float force;

	public Vector3 dir;

	public RigidbodyConstraints wayToBlock;

    private void OnTriggerEnter(Collider collider)
    {
    	if(collider.gameObject.tag == "Bomb1")
    	{
    		collider.gameObject.GetComponent<Rigidbody>().AddForce(dir*force);

    		collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
    	}
    }

}
