/*
 * A spinning pickup hides itself at start if its saved key is already 1. Otherwise, a trigger from
 * a "Bomb1" object adds to the shared static count, saves it under "RikaSaved" and removes the
 * pickup.
 */
using UnityEngine;

public class rotateCollectible: MonoBehaviour {

	public float rotateSpeed;
	public GameObject rikaPrefab;
	public static int rikasCollected;
	public static bool rikaTouched;
	public static rotateCollectible instance = null;
	public rikaCollect rcllct;


	void Awake()
	{
		instance = this;
	}

	void Start(){
		// The key name comes from rcllct.rikaName; a stored 1 keeps the pickup hidden.
		if (PlayerPrefs.GetInt (rcllct.rikaName) == 1) {
			this.gameObject.SetActive (false);
		} else {
			this.gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// Spins about the Y axis once per physics step, so the pace follows the fixed timestep rather
	/// than the frame rate.
	/// </summary>
	void FixedUpdate () {
		this.transform.Rotate(0, 1 * rotateSpeed, 0);
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag ==  "Bomb1" )
		{
			// With "yellowBombselected" at 1, a pickup counts 2, otherwise 1. Deactivating it
			// blocks a second trigger.
			if(PlayerPrefs.GetInt("yellowBombselected") == 1) {
				rikaTouched = true;
				rikaPrefab.SetActive (true);
				rikasCollected += 2;
				this.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("RikaSaved", rikasCollected);
				PlayerPrefs.Save ();
			} else {
				rikaTouched = true;
				rikaPrefab.SetActive (true);
				rikasCollected += 1;
				this.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("RikaSaved", rikasCollected);
				PlayerPrefs.Save ();
			}
		}
	}
}
