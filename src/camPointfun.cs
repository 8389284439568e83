/*
 * Sets the Isfun animator flag once an object tagged Bomb1 enters this trigger. Awake keeps the
 * last instance to wake in the static instance.
 */
using UnityEngine;

public class camPointfun : MonoBehaviour
{
	public static camPointfun instance = null;
    
    public Animator anim;
	 void Awake()
    {
		instance = this;
	}
    void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bomb1") {
		anim.SetBool("Isfun", true);
		}
	}
}
