using UnityEngine;
using UnityEngine.SceneManagement;

// this script is used to blast bomb for fun level 
public class blastFun : MonoBehaviour
{
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public GameObject fx;
    public static bool blastSound;

    public static blastFun instance = null;
  
    // making script an instance
    private void Awake()
    {
        instance = this;
    }
    // on start bool is set to false
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;

        CameraShake.shakeAmount = 0;//bomb camera shake after blast
        CameraShake.shakeDuration = 0;

    }

    // if the countdown of bomb is equall to zero and the player not touched bench then - bomb will explode and instantiate fx
    void FixedUpdate()
    {
        if (FunlvlManager.countdown <= 0f && hasExploded == false && !sucessIndicator.instance.bomb1sucess)
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
            
        }
       
    }


    // if bomb collides anything besides player then it will explode
    private void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "FunR1")
        {

            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
        }
        if (collision.gameObject.tag == "funla1")
        {

            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
        }

    }

    // used to set bool after bomb blast
    public void ExplodeBomb() 
    {
        blastSound = true;
      
        Ads_Punish.blastedTimes++;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;

        hasExploded = true;
        Destroy(gameObject);
    }

   

}
