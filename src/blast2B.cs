/*
 * Destroys this bomb when level2B.countdown2b reaches zero and spawns the fx prefab only while
 * bomb1sucess is false. Start resets the static flags and camera shake, and ExplodeBomb sets the
 * shake values and hasExploded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//This Script is used for two bombs level

public class blast2B : MonoBehaviour
{
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public Animator door;
    public GameObject fx;
    public static bool blastSound;
    public float blastRadius = 7f;
    public float blastForce = 700f;

    // Start is called before the first frame update
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;

    }

    // Update is called once per frame
    void FixedUpdate()
    {

        if (level2B.countdown2b <= 0f && hasExploded == false && !sucessIndicator.instance.bomb1sucess)
        {
            ExplodeBomb();
            // Destroy is deferred to the end of the frame, so transform is still readable here.
            // The clone replaces the prefab reference in fx.
            fx = Instantiate(fx, transform.position, transform.rotation);

            Debug.Log("bomb and House exploded");
        }
        // This branch differs from the one above only in bomb1sucess, so at most one of them runs.
        // Once ExplodeBomb sets hasExploded, neither fires again.
        if (level2B.countdown2b <= 0f && hasExploded == false && sucessIndicator.instance.bomb1sucess)
        {
            ExplodeBomb();
            
            Debug.Log("bomb exploded");
        }



    }
    public void ExplodeBomb()
    {
        blastSound = true;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;

        hasExploded = true;
        Destroy(gameObject);
    }





}
