/*
 * Explodes the bomb this component is attached to. It fires when Bonus3Manager.countdown runs out
 * before the bomb reaches the success trigger, or when the bomb hits an object tagged "FunR1" or
 * "funla1". Start resets the static flags, and Bonus3Manager reads them to show the fail screen.
 */
using UnityEngine;

public class B3Blast : MonoBehaviour
{

    public static B3Blast instance = null;

    public static bool hasExploded;
    public static bool hasHouseExploded;
    public GameObject fx;

    public static bool blastSound;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Also clears camera shake left over from an earlier explosion.
    /// </summary>
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {
        if (Bonus3Manager.countdown <= 0 && hasExploded == false && Bonus3Success.instance.bomb1sucess == false)
        {
            ExplodeBomb();

            // Destroy inside ExplodeBomb is deferred to the end of the frame, so transform is
            // still valid here for placing the effect.
            fx = Instantiate(fx, transform.position, Quaternion.identity);
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (hasExploded)
        {
            return;
        }
        if (collision.gameObject.tag == "FunR1")
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
        }
     
       
        if (collision.gameObject.tag == "funla1" )
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);


   
        }

    }

    public void ExplodeBomb()
    {
        blastSound = true;

        Ads_Punish.blastedTimes ++;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        // Setting hasExploded stops the FixedUpdate check from firing again before the object is
        // gone.
        hasExploded = true;
        Destroy(this.gameObject);

    }

}
