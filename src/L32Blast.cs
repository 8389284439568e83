/*
 * Blows up every Bomb1-tagged object when the countdown ends before six bombs are safe, or when
 * one collides with this object; both paths run ExplodeBomb, whose static flags keep the timeout
 * check from repeating.
 */
using UnityEngine;

public class L32Blast : MonoBehaviour

{
    public static bool hasExploded = false;
    public static bool hasHouseExploded = false;
    public GameObject fx;
    public static bool blastSound = false;
    public float blastRadius = 7f;
    public float blastForce = 700f;


    private void Start()
    {     
        // Static fields outlive a scene load, so the flags and the shake are cleared each time the
        // level starts.
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {

        if (LVL32_Managere.countdown <= 0f && hasExploded == false && LVL32_Managere.instance.bombsSafeCount!=6 )
        {
            // The array is fetched once, and the body runs only for the first bomb found, since
            // ExplodeBomb destroys them all.
            GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
            foreach (GameObject bomb in bombs)
            {            
                    ExplodeBomb();
                    fx = Instantiate(fx, transform.position, Quaternion.identity);
                    Debug.Log("bomb and House exploded");
                    break;
                
            }

        }

        // After the case bomb succeeds without a touch and before any explosion, further case
        // touches are turned off.
        if(hasExploded==false && case_touch11.caseTouched ==false && caseChecklvl11.Casebombsucess ==true)
        {
            case_touch11.instance.enabled = false;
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
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        // This keeps the timeout branch from firing again on later physics steps.
        hasExploded = true;
        GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject bomb in bombs)
        {
            
            Destroy(bomb);
       }
    }



}
