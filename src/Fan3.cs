/*
 * Spins its object about local z by the static fspeed, in degrees per rendered frame, shared by
 * every instance.
 */
using UnityEngine;

public class Fan3 : MonoBehaviour {

	public static float fspeed;
	void Update () {
		transform.Rotate (Vector3.forward * fspeed);
	}

}
