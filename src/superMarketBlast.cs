/*
 * Destroys this bomb when SupermarketManager.countdown reaches zero or when an object tagged
 * "Bomb1" hits it. It spawns fx in every case except a timeout while bomb1sucess is set.
 * ExplodeBomb raises the static blastSound and hasExploded flags, increments
 * Ads_Punish.blastedTimes and starts a CameraShake. Start clears those statics and the shake for a
 * fresh scene.
 */
using UnityEngine;

public class superMarketBlast : MonoBehaviour {
    public static bool hasHouseExploded;
    public static bool hasExploded = false;
    public Animator door;
    public GameObject fx;
    public static bool blastSound;
    public float blastRadius = 7f;
    public float blastForce = 700f;
    // Use this for initialization
    void Start () {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0f;
	}
	
    private void FixedUpdate()
    {
        if (SupermarketManager.countdown <= 0 && !hasExploded && !SuperMarketSuccess.instance.bomb1sucess)
        {
        ExplodeBomb();
        fx=Instantiate(fx, transform.position, Quaternion.identity);
            Debug.Log("bomb and House exploded");
        }
        // ExplodeBomb has already set hasExploded if the branch above ran, so at most one of the
        // two runs per step.
        if (SupermarketManager.countdown <= 0 && !hasExploded && SuperMarketSuccess.instance.bomb1sucess)
        {
            ExplodeBomb();
            Debug.Log("bomb exploded");
        }

    }
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Bomb1" && !hasExploded)
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
        }
    }

    public void ExplodeBomb()
    {
        blastSound = true;
        Ads_Punish.blastedTimes++;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        hasExploded = true;
        Destroy(this.gameObject);
    }
}
