/*
 * While a "Bomb1" object stays in contact and both Lnew_Podium flags are true, pushes it along dir
 * by force each physics step and sets its constraints to wayToBlock.
 */
using UnityEngine;

public class LnewpodiumPUSH : MonoBehaviour
{
    public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;
	void OnCollisionStay(Collision collider)
	{
		if (collider.gameObject.tag == "Bomb1" && Lnew_Podium.doorTouched && Lnew_Podium.screentouched)
		{
			collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
			// The later assignment replaces this one, so the bomb ends up with exactly wayToBlock.
			collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
		}
	}
}
