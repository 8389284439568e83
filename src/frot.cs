/*
 * Spins each instance about its local z axis by one shared static angle per physics step.
 */
using UnityEngine;

public class frot : MonoBehaviour {
	public static float fanSpeed;


	void FixedUpdate () {
		transform.Rotate (Vector3.forward * fanSpeed);
	}
}
