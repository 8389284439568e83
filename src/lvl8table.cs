/*
 * Plays a table's open animation when a collider tagged "table2" is tapped, and closes it on a
 * later tap or after four seconds. Each tap turns the sound on for half a second. A static flag on
 * blast, cleared at start, freezes the animator while it is set.
 */
using System.Collections;
using UnityEngine;

public class lvl8table : MonoBehaviour
{
	private void Start()
	{
		blast.hasHouseExploded = false;
	}

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			RaycastHit raycastHit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out raycastHit))
			{
				if (raycastHit.collider.CompareTag("table2"))
				{
					// Taps over UI, or while a UI object is selected, are ignored before any state
					// changes.
					if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
					{
						return;
					}
					this.au.enabled = true;
					base.StartCoroutine("offsfx");
					this.anim.SetBool("IstableR", true);
					base.StartCoroutine("Wait", 1);
					base.StartCoroutine("AutoCloseAnim");
				}
				// doorTouched becomes true only after Wait's delay, so the opening tap does not
				// also close the table.
				if (raycastHit.collider.CompareTag("table2") && this.doorTouched)
				{
					this.au.enabled = true;
					base.StartCoroutine("offsfx");
					// Stopping the timer keeps an old auto-close from firing after a manual close.
					base.StopCoroutine("AutoCloseAnim");
					this.doorTouched = false;
					this.anim.SetBool("IstableR", false);
					base.StartCoroutine("Wait2", 1);
				}
			}
		}
		// Checked every frame, so the animator resumes once the flag clears.
		if (blast.hasHouseExploded)
		{
			this.anim.enabled = false;
		}
		else
		{
			this.anim.enabled = true;
		}
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.02f);
		this.doorTouched = true;
		yield break;
	}

	private IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.02f);
		this.doorTouched = false;
		yield break;
	}

	private IEnumerator AutoCloseAnim()
	{
		yield return new WaitForSeconds(4f);
		this.doorTouched = false;
		this.anim.SetBool("IstableR", false);
		yield break;
	}

	private IEnumerator offsfx()
	{
		yield return new WaitForSeconds(0.5f);
		this.au.enabled = false;
		yield break;
	}

	public bool doorTouched;

	public Animator anim;

	public AudioSource au;
}
