/*
 * Pushes a colliding "Bomb1" object only while L24WaterPuri has both doorTouched and screentouched
 * set, which holds just after the purifier is tapped open.
 */
using UnityEngine;

public class L24pushPuri : MonoBehaviour
{
		
			public float force;
			public Vector3 dir;
			public RigidbodyConstraints wayToBlock;
			
	void OnCollisionEnter(Collision collider)
	{
		if(collider.gameObject.tag == "Bomb1")
		{
			if(L24WaterPuri.doorTouched)
				{
					if(L24WaterPuri.screentouched)
					{
					// The bomb ends with the wayToBlock constraints, because the None assignment
					// is replaced by the following line.
					collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
					collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
					collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
					}
				}
		}
	}
}
