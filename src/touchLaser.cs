/*
 * While a collider whose tag equals Tag stays in this trigger, original is hidden and dummy shown;
 * they swap back when it exits.
 */
using UnityEngine;

public class touchLaser : MonoBehaviour {
	public GameObject original;
	public GameObject dummy;
	public string Tag;

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == Tag) {
			original.SetActive (false);
			dummy.SetActive (true);
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == Tag) {
			original.SetActive (true);
			dummy.SetActive (false);
		}
	}
}
