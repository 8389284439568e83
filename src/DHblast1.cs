/*
 * Detonates the bomb when the shared countdown reaches zero before four bombs are safe, or when a
 * Bomb1 object strikes it. Detonation spawns fx, starts a short camera shake and destroys every
 * Bomb1-tagged object.
 */
using UnityEngine;

public class DHblast1 : MonoBehaviour {

    public static bool hasHouseExploded;
    public GameObject fx;
    /// <summary>
    /// Static, so one detonation stops every DHblast1 from firing again; Start clears it on each
    /// load.
    /// </summary>
    public static bool hasExploded = false;
    public static bool blastSound;
    public float blastRadius = 7f;
    public float blastForce = 700f;

    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }

    void FixedUpdate()
    {
        // The countdown is lowered by DHbomb1, and a count of 4 means every bomb reached a safe
        // zone.
        if (DuplexHouseManager.countdown <= 0f && !hasExploded && DuplexHouseManager.instance.bombsSafeCount != 4)
        {
            ExplodeBomb();
            Instantiate(fx, transform.position, Quaternion.identity);
            Debug.Log("bomb and House exploded");
        }

        // Switches off case_touch11 each physics step while no explosion has happened, the case is
        // untouched and its check succeeded.
        if (!hasExploded && !case_touch11.caseTouched && caseChecklvl11.Casebombsucess)
        {
            case_touch11.instance.enabled = false;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Bomb1" && !hasExploded)
        {
            ExplodeBomb();
            Instantiate(fx, transform.position, Quaternion.identity);
        }
    }

    public void ExplodeBomb()
    {
        blastSound = true;

        CameraShake.shakeAmount = 0.4f;
        CameraShake.shakeDuration = 0.15f;
        hasExploded = true;
        
        GameObject[] bombsInScene = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject bomb in bombsInScene)
            Destroy(bomb);

    }

}
