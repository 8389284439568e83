/*
 * Destroys a bomb object when the shared PoolManager countdown reaches zero or when it collides
 * with an object tagged Bomb1. ExplodeBomb raises the sound flag, counts the blast, starts a
 * camera shake and destroys the object. The static hasExploded flag limits the countdown path to
 * one explosion across all instances until a Start resets it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MH_Blast : MonoBehaviour
{
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public Animator door;
    public GameObject fx;
    public static bool blastSound;
    public float blastRadius = 7;
    public float blastForce = 700;
    private void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }
    private void FixedUpdate()
    {
        //for normal bomb boost
        if (PoolManager.countdown<=0 && hasExploded==false && ModernHouseSuccess.instance.bomb1sucess == false)
        {
           
                ExplodeBomb();
                // The spawned instance replaces the fx reference. On the countdown path, the
                // effect is spawned only while bomb1sucess is false.
                fx = Instantiate(fx, transform.position, Quaternion.identity);
                Debug.Log("bomb and House exploded");
            
        }

        if (PoolManager.countdown <= 0 && hasExploded==false && ModernHouseSuccess.instance.bomb1sucess == true)
        {
            ExplodeBomb();
            Debug.Log("bomb exploded");
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
        }
    }
    public void ExplodeBomb()
    {
        blastSound = true;
        Ads_Punish.blastedTimes++;
        /////shake cam
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        ////shake cam end
        hasExploded = true;
        Destroy(gameObject);
    }
}
