using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew6_Success : MonoBehaviour
{
	private void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Bomb1")
		{
		    Lnew6_Manager.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
			Debug.Log(Lnew6_Manager.instance.bombsSafeCount);

		}
	}
	IEnumerator wait()
    {
    	yield return new WaitForSeconds(0.5f);
    	GetComponent<BoxCollider>().enabled = true;
    }


    
}
