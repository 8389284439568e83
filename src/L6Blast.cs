/*
 * Explodes the bomb either when L6Manager.countdown runs out or when an object tagged Bomb1 hits
 * this one. Each explosion shakes the camera, flags the blast sound and destroys every object
 * tagged Bomb1.
 */
using UnityEngine.UI;
using UnityEngine;

public class L6Blast : MonoBehaviour
{
	 static public bool hasHouseExploded;
	public GameObject fx;
	static public bool hasExploded = false;
	public static bool blastSound;

    public float blastRadius = 7;
    public float blastForce = 700;



    void Start()
    {
    	hasExploded = false;
    	hasHouseExploded  =  false;

    	CameraShake.shakeAmount = 0;
    	CameraShake.shakeDuration = 0;
    	
    }

    void FixedUpdate()
    {

    	// hasExploded, set by ExplodeBomb, limits the timed explosion to a single call.
    	if(L6Manager.countdown <= 0 && hasExploded == false)
    	{
    		ExplodeBomb();
    		// fx is replaced by the spawned copy, so any later explosion clones that copy.
    		fx = Instantiate(fx, transform.position, Quaternion.identity);
    		Debug.Log("bomb and House exploded");
    	}
    }

    void OnCollisionEnter(Collision collision)
    {
    	if(collision.gameObject.tag == "Bomb1")
    	{
    		ExplodeBomb();
    		fx = Instantiate(fx, transform.position, Quaternion.identity);
    	}
    }

    public void ExplodeBomb()
    {
    	 blastSound = true;  
    	
    	CameraShake.shakeAmount = 0.4f;
    	CameraShake.shakeDuration = 0.15f;

    	hasExploded = true;
		foreach(GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
		{
			Destroy(bomb);
		}

    }

}
