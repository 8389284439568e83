/*
 * Spins its object about local z by the static fanSpeed, in degrees per physics step.
 */
using UnityEngine;

public class fan : MonoBehaviour {

	public static float fanSpeed;

	void FixedUpdate () {
		transform.Rotate (Vector3.forward * fanSpeed);
	}

}
