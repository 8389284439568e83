/*
 * Uses the same timer and collision detonation as lvl9Blast, but with its own static flags, and
 * sucessIndicator's bomb1sucess holds the timer path back. It also hides this bomb's mesh after it
 * enters a Case trigger, as long as the bomb is unexploded, caseChecklvl9 reports Casebombsucess
 * and case_touch.caseTouched is false.
 */
using UnityEngine;

public class lvl9Blast1 : MonoBehaviour
{
    public float blastRadius = 7f;
    public float blastForce = 700f;
    public GameObject fx;
    public static bool hasHouseExploded;
    public static bool hasExploded = false;

    public bool incase;
    // Start is called before the first frame update
    void Start()
    {
        // incase becomes true only through OnTriggerEnter, so the mesh stays visible until this
        // bomb touches a Case trigger.
        incase = false;
        hasExploded = false;
        hasHouseExploded = false;
        CameraShake.shakeAmount = 0f;
        CameraShake.shakeDuration = 0f;
    }
    private void FixedUpdate()
    {
        if (lvl9.countdown <= 0f && hasExploded == false &&!sucessIndicator.instance.bomb1sucess)
        {
          if (lvl9.instance.win1 == true)
                return;

            ExplodeBomb();
            fx = Instantiate(fx, transform.position, transform.rotation);
            Debug.Log("bomb and House exploded");
        }
     // This check runs every physics step, separate from the timer branch. The Debug.Log fires
     // whenever Casebombsucess holds, even when incase is false.
     if (!hasExploded && !case_touch.caseTouched)
        {
            if (caseChecklvl9.Casebombsucess)
            {
                if (incase)
                {
                    GetComponent<MeshRenderer>().enabled = false;
                }
                Debug.Log("bomb exploded");
            }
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

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case")
        {
            incase = true;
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
