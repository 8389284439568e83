/*
 * Sets off a bomb once, either when the shared countdown in ThreeBM1 reaches zero without all
 * three bombs made safe, or when an object tagged Bomb1 collides with this one. Exploding raises a
 * static sound flag and a camera shake, spawns the fx prefab and destroys every Bomb1 object.
 * Start clears the static flags, because static fields keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class ThreeBlast1 : MonoBehaviour
{

    public static bool hasHouseExploded;
    public GameObject fx;
    public static bool blastSound;
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0f;
    }

    void FixedUpdate()
    {
        // The hasExploded guard makes the countdown path fire only once. A bombsSafeCount of
        // exactly 3 blocks it, so a count of 2 at zero still explodes.
        if (ThreeBM1.countdown <= 0f && !hasExploded && ThreeBM1.instance.bombsSafeCount != 3)
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
            Debug.Log("bomb and House exploded");
        }

        if (!hasExploded)
        {
            if (!case_touch11.caseTouched)
            {

                // Before any explosion, an untouched case whose bomb has been handled gets its
                // case_touch11 component disabled.
                if (caseChecklvl11.Casebombsucess)
                {
                    case_touch11.instance.enabled = false;
                }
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

    /// <summary>
    /// Static, so every ThreeBlast1 in the scene shares it, and one explosion stops the others'
    /// countdown path.
    /// </summary>
    public static bool hasExploded = false;

    public float blastRadius = 7f;
    public float blastForce = 700f;
    public void ExplodeBomb()
    {
        blastSound = true;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        hasExploded = true;

        // Destroys every Bomb1-tagged object in the scene, including the one that collided, not
        // just this object.
        GameObject[] bombsToDestroy = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject b in bombsToDestroy) Destroy(b);

    }
}
