/*
 * Explodes the level's bombs when the timer runs out or a bomb hits this object. Start clears the
 * static explosion flags and camera shake. FixedUpdate fires once when Lnew8_Manager.countdown is
 * at or below 0, nothing has exploded yet and bombsSafeCount isn't 6. ExplodeBomb sets the shake
 * values, marks hasExploded and destroys every "Bomb1" object.
 */
using UnityEngine;

public class Lnew8_Blast : MonoBehaviour
{
      public static bool hasHouseExploded;
	public float blastRadius = 7f;
	public float blastForce = 700f;
	public GameObject fx;
	public static bool blastSound;
	public static bool hasExploded = false;


    void Start()
    {
        hasExploded = false;
		hasHouseExploded = false;
		CameraShake.shakeAmount = 0;
		CameraShake.shakeDuration = 0f;

    }
    void FixedUpdate()
    {
		if (Lnew8_Manager.countdown <= 0.0 && !hasExploded && Lnew8_Manager.instance.bombsSafeCount !=6)
		{
			GameObject [] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
			// The break makes the loop a check for whether any bomb exists, so the effect spawns
			// once; with no bombs nothing happens.
			foreach (GameObject bomb in  bombs)
			{
				ExplodeBomb();
				Instantiate(fx, this.transform.position, Quaternion.identity);
				Debug.Log("bomb and House exploded"); 
				break;
			}
			
		}

	}
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Bomb1")
		{
			ExplodeBomb();
			Instantiate(fx, this.transform.position, Quaternion.identity);
		}
	}

    public void ExplodeBomb() 
	{
		blastSound = true;
		CameraShake.shakeAmount = 0.4f;
		CameraShake.shakeDuration = 0.15f;
		// Set before destroying, so FixedUpdate doesn't trigger again on later steps.
		hasExploded = true;
		foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
		{
    		Destroy(bomb);
		}
		 
	}
	
}
