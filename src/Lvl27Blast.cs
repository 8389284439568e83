/*
 * Ends level 27 in an explosion. Each physics step it checks Lvl27Manager's countdown. When time
 * runs out with fewer than six bombs safe, or when a Bomb1 object hits this one, it starts the
 * camera shake and raises the static flags. It then removes every Bomb1 object and spawns the
 * effect prefab.
 */
using UnityEngine;

public class Lvl27Blast : MonoBehaviour
{
    public static bool hasExploded = false;
    public float blastRadius = 7f;
    public float blastForce = 700f;
    	 public static bool hasHouseExploded;
	public GameObject fx;
	public static bool blastSound;
	// Use this for initialization
	void Start () {
		// Static fields keep their values across scene loads, so the flags and the camera shake
		// are reset here when the level starts.
		hasExploded=false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0f;
	}
	
	// Update is called once per frame
	void FixedUpdate()
	{



		 if (Lvl27Manager.countdown <= 0.00 ){


			if (!hasExploded && Lvl27Manager.instance.bombsSafeCount != 6)
			{

				ExplodeBomb();
				fx=Instantiate(fx,transform.position,Quaternion.identity);
				Debug.Log("bomb and House exploded");
			}

		}
		

		if(!hasExploded&&!case_touch11.caseTouched){
			if(caseChecklvl11.Casebombsucess){
				case_touch11.instance.enabled=false;
				
			}
		}

	}



	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Bomb1")
		{
			ExplodeBomb();
			fx=Instantiate(fx,transform.position,Quaternion.identity);
		}
	}

	public void ExplodeBomb()
	{
		blastSound=true;
        CameraShake.shakeAmount = .4f;
        CameraShake.shakeDuration = .15f;
		hasExploded = true;
		foreach (GameObject item in GameObject.FindGameObjectsWithTag("Bomb1"))
		{
			Destroy(item);
		}





	}



}
