using UnityEngine;

// when the ice level's countdown ends before the ice bomb is safe, or the ice bomb hits another bomb, it explodes
public class blastIce : MonoBehaviour
{
    public static bool hasExploded = false;
    public GameObject fx;
    public static bool blastSound;

    void Start()
    {
        hasExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {
        if (lvl10.countdown <= 0f && hasExploded == false && !sucessIndicator2.bomb2sucess)
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);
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
        Destroy(gameObject);
    }
}
