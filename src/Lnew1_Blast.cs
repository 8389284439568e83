/*
 * Destroys every Bomb1 object and spawns the fx prefab when a bomb collides with this object. It
 * does the same once the level manager's countdown reaches zero while bombsSafeCount is not 6 and
 * a bomb still exists. Static flags share the outcome with other scripts and are reset in Start.
 */
using UnityEngine;

public class Lnew1_Blast : MonoBehaviour
{
    public GameObject fx;
    public static bool OnlyOnceAddesdScore;
    public float blastRadius = 7f;
    public float blastForce = 700f;

    public static bool hasHouseExploded;
    public static bool blastSound;


    // Use this for initialization
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {

        // hasExploded keeps this countdown branch from firing more than once after Start resets
        // it.
        if (((Lnew1_Manager.countdown <= 0f) && (!hasExploded) && (Lnew1_Manager.instance.bombsSafeCount != 6)))
        {
            if (GameObject.FindGameObjectsWithTag("Bomb1").Length > 0)
            {
                ExplodeBomb();
                Instantiate(fx, transform.position, Quaternion.identity);

                Debug.Log("bomb and House exploded");
            }
           
        }
       
        if (hasExploded == false && case_touch11.caseTouched==false && caseChecklvl11.Casebombsucess  )
        {
            case_touch11.instance.enabled = false;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // This path does not check hasExploded, so every bomb collision repeats the explosion and
        // camera shake.
        if (collision.gameObject.tag == "Bomb1")
        {
            ExplodeBomb();
            Instantiate(fx, transform.position, Quaternion.identity);
        }
    }

    public static bool hasExploded = false;
    public void ExplodeBomb()
    {
        blastSound = true;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        hasExploded = true;
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(obj);
        }
    }

}
