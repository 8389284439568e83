/*
 * Explodes the level's bombs when Lnew3_Manager.countdown reaches 0 or a Bomb1-tagged body hits
 * this object, and spawns fx at this position. ExplodeBomb raises blastSound, sets the camera
 * shake to 0.4 for 0.15 s and destroys every Bomb1-tagged object. Start clears hasExploded and the
 * shake, so the timed path fires once per Start.
 */
using UnityEngine;

public class Lnew3_Blast : MonoBehaviour
{
    public GameObject fx;
    public static bool blastSound;

    public static bool hasExploded = false;

    void Start()
    {
        hasExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {
        if (Lnew3_Manager.countdown <= 0 && hasExploded == false)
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

        foreach (GameObject t in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(t);
        }
    }
}
