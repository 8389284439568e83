/*
 * Detonates the bomb when the shared Level23Manager countdown runs out, or when a Bomb1-tagged
 * object hits this body, and then spawns the explosion effect at this position. Start clears the
 * static explosion flags and the camera shake so that a reload begins unexploded.
 */
using UnityEngine;

public class L23Blast : MonoBehaviour
{
    public float blastRadius = 7;
    public float blastForce = 700;
    public static bool hasHouseExploded;
    public GameObject fx;

    public static bool hasExploded = false;
    public static bool blastSound;

    // Start is called before the first frame update
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0f;
    }

    void FixedUpdate()
    {
        // ExplodeBomb sets hasExploded, so this timer path fires only once until Start resets it,
        // and it also needs twoBombsSafe to be false.
        if (Level23Manager.countdown <= 0 && hasExploded == false && Level23Manager.twoBombsSafe == false)
        {
            if (Level23Manager.instance.win1 == true)
            {
                return;
            }
            ExplodeBomb();
            // Instantiate's result overwrites fx, so afterwards fx holds the spawned copy.
            fx = Instantiate(fx, transform.position, Quaternion.identity);
            Debug.Log("bomb and House exploded");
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
        hasExploded = true;
        GameObject[] gos = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject go in gos)
        {
            Destroy(go);
        }
    }
}
