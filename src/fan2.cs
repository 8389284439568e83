/*
 * Spins its object about local z by the static fspeed, in degrees per frame, which Fan_control2
 * sets.
 */
using UnityEngine;

public class fan2 : MonoBehaviour {

	public static float fspeed;
	void Update () {
		transform.Rotate (Vector3.forward * fspeed);
	}

}
