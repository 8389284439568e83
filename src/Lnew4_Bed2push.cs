/*
 * While a Bomb1-tagged body keeps touching this collider and both Lnew4_Bed2 flags are true, this
 * pushes it along dir scaled by force on every contact step and leaves its constraints set to
 * wayToBlock.
 */
using UnityEngine;

public class Lnew4_Bed2push : MonoBehaviour {

public float force;
public Vector3 dir;
public RigidbodyConstraints wayToBlock;

	void OnCollisionStay(Collision collider){
    if (collider.gameObject.tag == "Bomb1" && Lnew4_Bed2.doorTouched == true && Lnew4_Bed2.screentouched == true){
        collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
		collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
	
	}
}
}
