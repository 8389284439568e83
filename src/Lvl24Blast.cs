/*
 * Explodes the bomb in one of two cases: the shared L24Manager countdown runs out while the level
 * is neither won nor has both bombs safe, or a "Bomb1" object hits this one. Each explosion spawns
 * the effect and shakes the camera.
 */
using UnityEngine;

public class Lvl24Blast : MonoBehaviour
{
    public static bool hasExploded = false;
    public static bool hasHouseExploded;

    public float blastRadius = 7f;
    public float blastForce = 700f;
    public GameObject fx;
    public static bool blastSound;

    void Start()
    {
        // Static flags outlive a scene, so they are reset here on each load.
        hasExploded = false;
        hasHouseExploded = false;

        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {
        if (L24Manager.countdown <= 0 && !hasExploded && !L24Manager.twoBombsSafe)
        {
            if (!L24Manager.instance.win1)
            {
                ExplodeBomb();
                fx = Instantiate(fx, transform.position, Quaternion.identity);
                Debug.Log("bomb and House exploded");
            }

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
        // hasExploded keeps FixedUpdate from firing a second time; every "Bomb1" object is then
        // destroyed.
        hasExploded = true;

        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(obj);
        }
    }
}
