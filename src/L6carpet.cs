/*
 * Pushes a bomb tagged Bomb1 that enters this trigger along dir with the given force, replaces its
 * rigidbody constraints with wayToBlock, and plays a sound for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class L6carpet : MonoBehaviour {
	public float force;
	public Vector3 dir;
	public RigidbodyConstraints wayToBlock;
	public AudioSource au;
	private void OnTriggerEnter(Collider collider){
		//run when bomb passed by carpet
		if (collider.gameObject.tag == "Bomb1") {
				au.enabled = true;
				// The coroutine waits in scaled time, so while Time.timeScale is 0 it does not
				// finish and the sound stays enabled.
				StartCoroutine("wait");
				collider.gameObject.GetComponent<Rigidbody> ().AddForce (dir * force); //add force
				collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock; //freeze bomb position
				}
	}
	private IEnumerator wait() {
		yield return new WaitForSeconds(2);
		au.enabled=false;
	}
}
