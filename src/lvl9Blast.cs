/*
 * Detonates the bomb when the lvl9 countdown reaches zero while neither twoBombsSafe nor lvl9's
 * win1 is set, or when it collides with a Bomb1-tagged object. Detonation raises blastSound,
 * starts a CameraShake burst, destroys every Bomb1 object and spawns fx at this position.
 */
using UnityEngine;

public class lvl9Blast : MonoBehaviour
{
    public float blastRadius = 7f;
    public float blastForce = 700f;
    public GameObject fx;
    public static bool hasHouseExploded;
    public static bool hasExploded = false;


    void Start()
    {
        // Static flags survive scene loads, so without this reset a replayed level would start
        // already exploded and skip its blast.
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0f;
    }
    private void FixedUpdate()
    {
        // ExplodeBomb sets the shared hasExploded flag, so the timer path fires only once per
        // level.
        if (lvl9.countdown <= 0f && hasExploded == false &&!lvl9.twoBombsSafe)
        {
            if (lvl9.instance.win1 == true)
                return;

            ExplodeBomb();
            fx= Instantiate(fx,transform.position,Quaternion.identity );
            Debug.Log("bomb and House exploded");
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

    public static bool blastSound;
    public void ExplodeBomb()
    {
        blastSound = true;
        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;

        hasExploded = true;
        foreach (GameObject current in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(current);
        }
    }


}
