using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew5_Success : MonoBehaviour
{
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<BoxCollider>().enabled = true;
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bomb1")
        {
			Lnew5_Manager.instance.bombsSafeCount += 1;
			GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("wait");
			Debug.Log(Lnew5_Manager.instance.bombsSafeCount);

		}
	}
}
