using System.Collections;
using UnityEngine;

public class prop_sofaChair : MonoBehaviour
{
	// Set by a tap on the sofa chair and cleared half a second later; tut1 waits for it.
	public static bool touchedd;

	public Animator anim;

	public AudioSource au;

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.CompareTag("Sofa"))
			{
				if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
				{
					return;
				}
				touchedd = true;
				au.enabled = true;
				anim.SetBool("Issofa", true);
				StartCoroutine("offsfx");
			}
		}
	}

	private IEnumerator offsfx()
	{
		yield return new WaitForSeconds(0.5f);
		au.enabled = false;
		touchedd = false;
	}
}
