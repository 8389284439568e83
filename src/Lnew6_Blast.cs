/*
 * Destroys every "Bomb1" object and spawns the effect. This happens when a bomb hits this object,
 * or when the countdown runs out before six bombs are safe.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class Lnew6_Blast : MonoBehaviour
{
	public static bool hasHouseExploded;
	public GameObject fx;
    public static bool blastSound;
    public float blastRadius = 7f;
	public float blastForce = 700f;

	public static bool hasExploded = false;
	// Start is called before the first frame update
	void Start()
	{
		// The static flags outlive scene loads, so Start resets them and stops any camera shake
		// left over.
		hasExploded = false;
		hasHouseExploded = false;
		CameraShake.shakeAmount = 0;
		CameraShake.shakeDuration = 0f;
	}

	void FixedUpdate()
	{
		if (Lnew6_Manager.countdown <= 0 && hasExploded == false && Lnew6_Manager.instance.bombsSafeCount != 6)
		{
			// The loop only checks that at least one bomb exists. The break makes the blast happen
			// once, and ExplodeBomb then removes every bomb.
			foreach (GameObject target in GameObject.FindGameObjectsWithTag("Bomb1"))
			{
				ExplodeBomb();
				Instantiate(fx, transform.position, Quaternion.identity);
				Debug.Log("bomb and House exploded");
				break;
			}
		}

		if (hasExploded == false && case_touch11.caseTouched == false && caseChecklvl11.Casebombsucess == true)
		{
			case_touch11.instance.enabled = false;
		}

		
	}
    
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Bomb1")
		{
			ExplodeBomb();
			Instantiate(fx, transform.position, Quaternion.identity);
		}
	}
	public void ExplodeBomb()
	{
		blastSound = true;
		CameraShake.shakeAmount = 0.4f;
		CameraShake.shakeDuration = 0.15f;
		// Setting this flag blocks the timed blast in later FixedUpdate calls.
		hasExploded = true;
		foreach (GameObject target in GameObject.FindGameObjectsWithTag("Bomb1"))
		{
			Destroy(target);
		}
	}
}
