/*
 * Explodes the level when Lnew4_Manager.countdown runs out while bombsSafeCount is anything but 6,
 * or when a Bomb1-tagged body hits this object. ExplodeBomb raises blastSound, shakes the camera
 * at 0.4 for 0.15 s and destroys every Bomb1-tagged object. Start clears both exploded flags and
 * the shake.
 */
using UnityEngine;

public class Lnew4_Blast : MonoBehaviour {

	public float blastRadius = 7f;
	public float blastForce = 700f;
	public static bool hasHouseExploded;
	public GameObject fx;
	public static bool blastSound;

	void Start(){
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
		CameraShake.shakeDuration = 0f;

	}
	public static bool hasExploded=false;

	void FixedUpdate(){
        if (Lnew4_Manager.countdown <= 0 && !hasExploded && Lnew4_Manager.instance.bombsSafeCount != 6)
        {
            
            GameObject [] allcases = GameObject.FindGameObjectsWithTag("Bomb1");
      
            // The loop breaks after the first match, so it explodes once if any bomb exists. If
            // there are none, the condition is tried again on the next step.
            foreach(GameObject cases in allcases)
            {
                ExplodeBomb();
                   Instantiate (fx, transform.position, Quaternion.identity);
                Debug.Log ("bomb and House exploded");
                break;
            }
		}

		// While nothing has exploded, case_touch11 is untouched and caseChecklvl11 reports
		// success, the case_touch11 instance is disabled on every step.
		if (!hasExploded && !case_touch11.caseTouched && caseChecklvl11.Casebombsucess) {
			case_touch11.instance.enabled = false;
		}

	}
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag=="Bomb1")
        {
            ExplodeBomb();
       
            Instantiate (fx, transform.position, Quaternion.identity);
        }
    }
    public void ExplodeBomb()
    {	blastSound = true;
		CameraShake.shakeAmount = 0.4f;
		CameraShake.shakeDuration = 0.15f;
		hasExploded = true;
		GameObject[] allExplosiveBlocks = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject explosiveBlock in allExplosiveBlocks)
        {

            Destroy(explosiveBlock);
        }

    }
}
