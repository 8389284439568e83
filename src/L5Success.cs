/*
 * Marks the level's bomb as safe when an object tagged Bomb1 enters this trigger, counts it with
 * L5Manager and destroys that object.
 */
using UnityEngine.UI;
using UnityEngine;

public class L5Success : MonoBehaviour
{


	 public static L5Success instance = null;

    public bool bomb1sucess;
   



    void Awake () 
	{
		instance = this;

	} 

	void OnTriggerEnter(Collider other)
	{
	
	
	

		if (other.gameObject.tag == "Bomb1") 
		{
			bomb1sucess = true;
			L5Manager.instance.bombsSafeCount+=1;
			Destroy(other.gameObject);


		}
	}
}
