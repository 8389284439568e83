using UnityEngine;

public class Lvl23Success : MonoBehaviour {

	// Create a variable setup for a INSTANCE 
	public static Lvl23Success instance = null;
	public bool bomb1sucess;

	// Non Monobehavior methods 
	void  Awake()
	{
		instance = this;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bomb1")
		{
			bomb1sucess = true;
				Level23Manager.instance.bombsSafeCount=Level23Manager.instance.bombsSafeCount+1;
			other.GetComponent<BoxCollider> ().enabled = false;
		}
	}
	}
