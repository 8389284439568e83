/*
 * Fires the level's explosion once, either when the shared L5Manager countdown reaches zero or
 * when a Bomb1-tagged object hits this object, and spawns the effect prefab at this position.
 * ExplodeBomb raises static flags that other scripts can read, starts the camera shake and
 * destroys every Bomb1 object.
 */
using UnityEngine;

public class L5Blast : MonoBehaviour
{
    public static bool hasHouseExploded;
    public GameObject fx;
    public static bool blastSound;

    public float blastRadius = 7.0f;
    public float blastForce = 700.0f;

    public static bool hasExploded = false;

    void Start()
    {
        // Static fields keep their values across scene reloads, so Start clears them and the shake
        // values before a new run.
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {
        #region Real
        if(L5Manager.countdown <= 0)
        {
            // hasExploded keeps the countdown path from exploding again on every later physics
            // step.
            if(hasExploded == false)
            {
                ExplodeBomb();
                // fx is replaced by the spawned clone, so any later spawn copies that clone rather
                // than the original prefab.
                fx = Instantiate(fx, transform.position, Quaternion.identity);
                Debug.Log("bomb and House exploded");
            }
        }
#endregion
    }

    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Bomb1")
        {
            // This path does not read hasExploded, but ExplodeBomb sets it, so the countdown path
            // no longer fires afterwards.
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

        foreach (GameObject t in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(t);
        }
    }
    


}
