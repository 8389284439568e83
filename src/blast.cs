using UnityEngine;
using UnityEngine.SceneManagement;


// when countdown end or collide anywhere except player this script will be used to explode the bomb 
public class blast : MonoBehaviour
{
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public Animator door;
    public GameObject fx;
    public static bool blastSound;
    public float blastRadius = 7f;
    public float blastForce = 700f;

    // on start the hasExploded is set to false
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;

        CameraShake.shakeAmount = 0;//camera shake used after bomb blast
        CameraShake.shakeDuration = 0;

    }

    // when countdown equall to 0 then bomb will blast and instatiate explosion fx
    void FixedUpdate()
    {
        if (level2.countdown <= 0f && hasExploded == false && !sucessIndicator.instance.bomb1sucess)
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);

            Debug.Log("bomb and House exploded");
        }
        if (level2.countdown <= 0f && hasExploded == false && sucessIndicator.instance.bomb1sucess)
        {
            ExplodeBomb();
            
            Debug.Log("bomb exploded");
        }


    }
    //if bomb colllides with anything besides player then it will explode
    private void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Bomb1")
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
