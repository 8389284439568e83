/*
 * Destroys this bomb object once the shared ThreeBM1 countdown reaches zero and sucessIndicator
 * reports bomb1 as not succeeded. Exploding also raises a static sound flag and camera-shake
 * values and spawns the fx prefab. Start clears those statics, since they survive scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class ThreeBlast3 : MonoBehaviour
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
        if (ThreeBM1.countdown <= 0f && !hasExploded && !sucessIndicator.instance.bomb1sucess)
        {
            // Deferred destruction keeps transform usable for the fx spawn on the next line. The
            // static hasExploded flag stops a repeat.
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, transform.rotation);
            Debug.Log("bomb and House exploded");
        }

        // Logs only and changes no state.
        if (!hasExploded)
        {
            if (!case_touch.caseTouched)
            {

                if (caseCheck.Casebombsucess)
                {
                    Debug.Log("bomb exploded");

                }
            }
        }
    }


    /// <summary>
    /// Shared across every ThreeBlast3 instance, so one explosion suppresses the countdown path for
    /// all of them.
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

        Destroy(gameObject);
    }
}
