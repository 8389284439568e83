/*
 * Explodes the level's bombs either when Lvl31Manager.countdown reaches zero before bombsSafeCount
 * is 6 or when a Bomb1-tagged object hits this object. ExplodeBomb sets the shared flags and
 * camera shake and destroys every Bomb1 object, and an fx object is spawned at this position.
 */
using UnityEngine;

public class lvl31Blast : MonoBehaviour
{
    public static bool hasHouseExploded;
    public static bool hasExploded = false;

    public float blastRadius = 7f;
    public float blastForce = 700f;
    public GameObject fx;
    public static bool blastSound;

    // Start is called before the first frame update
    void Start()
    {
        // These statics outlive scene loads, so they are reset here before the countdown check can
        // run.
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0f;
    }

    void FixedUpdate()
    {
        if (Lvl31Manager.countdown <= 0f && !hasExploded && Lvl31Manager.instance.bombsSafeCount != 6)
        {
                ExplodeBomb();
                // Assigning the clone back means fx refers to the spawned instance from then on.
                fx = Instantiate(fx, transform.position, Quaternion.identity);
                Debug.Log("bomb and House exploded");

        }
        if (!hasExploded && !case_touch11.caseTouched && caseChecklvl11.Casebombsucess==true)
        {
            case_touch11.instance.enabled = false;
        }
    }
    private void OnCollisionEnter(Collision collision)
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
        hasExploded = true;

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb.gameObject);

        }

    }
  
}
