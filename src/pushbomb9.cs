using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tap on any BookRack-tagged collider arms shelf for 2 seconds, restarting the window on each
/// tap. A Bomb1 object colliding here during that window is pushed along dir by the static force
/// and locked on X.
/// </summary>
public class pushbomb9 : MonoBehaviour
{
	private bool shelf;

	public static int force = 15;
	public Vector3 dir;

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.CompareTag("BookRack"))
			{
				shelf = true;
				StopCoroutine("wait");
				StartCoroutine("wait");
			}
		}
	}
	
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Bomb1" && shelf)
		{
			collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
			// Assigning constraints replaces any earlier set, leaving only the X position frozen.
			collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
		}
	}

	private IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		shelf = false;
	}
}
