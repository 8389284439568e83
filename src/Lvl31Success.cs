using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl31Success : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bomb1")
		{
			Lvl31Manager.instance.bombsSafeCount++;
			GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("wait");
            Debug.Log(Lvl31Manager.instance.bombsSafeCount);
            
		}

	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<BoxCollider>().enabled = true;
	}
}
