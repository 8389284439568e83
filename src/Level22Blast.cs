/*
 * Sets off the level's bomb blast when Level22Manager's countdown reaches zero while
 * bombsSafeCount is not 6, or when this body hits a Bomb1-tagged object. Exploding raises the
 * static blastSound and hasExploded flags, sets the CameraShake values, spawns the fx prefab here
 * and destroys all Bomb1-tagged objects.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Level22Blast : MonoBehaviour
{

    public float blastRadius = 7f;
    public float blastForce = 700f;
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public GameObject fx;
    public static bool blastSound;

   

    private void Start()
    {

        // Static flags survive a scene reload, so they are cleared here; a leftover hasExploded
        // would block the timeout check in FixedUpdate.
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;

    }

    private void FixedUpdate()
    {
        // hasExploded, set by ExplodeBomb, keeps this from firing again on later physics steps.
        if (Level22Manager.countdown <= 0 && !hasExploded && Level22Manager.instance.bombsSafeCount != 6) //timer ran out and not all bombs are safe
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);

            Debug.Log("bomb and House exploded");
        }



        if (!hasExploded && !case_touch11.caseTouched && caseChecklvl11.Casebombsucess)
        {
            case_touch11.instance.enabled = false;

        }
    }




    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Bomb1") //explodes when colliding with another bomb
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

        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(obj);
        }
    }

}
