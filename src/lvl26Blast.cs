/*
 * Blows up every Bomb1 object, with camera shake and a spawned effect, in two cases: the level
 * countdown reaches zero before six bombs are safe, or a Bomb1 hits this object. All static flags
 * and shake values are reset at scene start.
 */
using UnityEngine;

public class lvl26Blast : MonoBehaviour

{
    public static bool hasHouseExploded;
    public static bool hasExploded = false;
    public GameObject fx;
    public static bool blastSound;



    // Explosion Properties:

    public float blastRadius = 7f;
    public float blastForce = 700f;


    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0;
        CameraShake.shakeDuration = 0;
    }
    private void FixedUpdate()
    {
        // hasExploded limits this path to a single explosion. For example, with 5 bombs safe at
        // countdown 0 it fires once, and with 6 safe it never fires.
        if (Lvl26Manager.countdown <= 0 && hasExploded == false && Lvl26Manager.instance.bombsSafeCount != 6)
        {
            ExplodeBomb();

            fx = Instantiate(fx, transform.position, Quaternion.identity);

            Debug.Log("bomb and House exploded");

        }
        // While nothing has exploded, case_touch11 is disabled once caseChecklvl11 reports success
        // and its case is still untouched.
        if (hasExploded == false && case_touch11.caseTouched == false && caseChecklvl11.Casebombsucess == true)
        {
            case_touch11.instance.enabled = (false);
        }
    }



    private void OnCollisionEnter(Collision collision)
    {
        //Checks the Tags:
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

        // Every object tagged Bomb1 is destroyed, not just the one that hit.
        GameObject[] allbombs = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject bomb in allbombs)
        {
            Destroy(bomb);
        }
    }



}
