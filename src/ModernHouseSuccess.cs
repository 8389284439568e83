/*
 * A goal trigger: an object tagged Bomb1 entering it sets bomb1sucess, which is read by other
 * scripts and never reset here, and is destroyed.
 */
using System;
using UnityEngine;

public class ModernHouseSuccess : MonoBehaviour
{
	public static ModernHouseSuccess instance;

	public bool bomb1sucess;

	private void Awake()
	{
		ModernHouseSuccess.instance = this;
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bomb1")
		{
			this.bomb1sucess = true;
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
}
