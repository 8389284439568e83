using UnityEngine;

//this script is used to blast bomb for lvl 3 

public class blastlvl3 : MonoBehaviour
{



    public int delay;
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public Animator door;
    public GameObject fx;
    public static bool blastSound;

    public float blastRadius = 7f;
    public float blastForce = 700f;


    // time before the bomb blast
    public static float countdown = 0;

    // on start bool is set to false
    void Start()
    {
        hasExploded = false;
        hasHouseExploded = false;

        CameraShake.shakeAmount = 0;// bomb camera shake after blast
        CameraShake.shakeDuration = 0;

        delay = 8;
        countdown = delay;
    }

    
    void FixedUpdate()
    {
        countdown -= Time.deltaTime; // used to count down the countdown

        if (countdown <= 0f && hasExploded == false && !sucessIndicator.instance.bomb1sucess) // if countdown equal to zero then bomb will explode
        {
            ExplodeBomb(); // explode bomb
            fx = Instantiate(fx, transform.position, transform.rotation); // instantiate def fx prefab after bomb blast
            ExplodeHouse(); // if player not touched jaali then house will also be blasted
            Debug.Log("bomb and House exploded");
        }
        if (countdown <= 0f && hasExploded == false && caseCheck.Casebombsucess && case_touch.caseTouched) // if after bomb explosion bomb case is touched
        {
            ExplodeBomb();// explode bomb
            fx = Instantiate(fx, transform.position, transform.rotation); // instantiate def fx prefab after bomb blast
            Debug.Log("close door else it wil explode"); // close the case otherwise the house will blast
            sucessIndicator.instance.bomb1sucess = false;
        }
        if (countdown <= 0f && hasExploded == false && sucessIndicator.instance.bomb1sucess && !case_touch.caseTouched) // if bomb not blast and the case is not touched after bomb blast(or explosion) then
        { 
            Debug.Log("level PASS");
        }


    }

    public void ExplodeBomb() // setting bool after explosion
    {
        blastSound = true;

        CameraShake.shakeAmount = 0.4f;// using camera shake after bomb blast
        CameraShake.shakeDuration = 0.15f;

        hasExploded = true; // setting bool value 
        Destroy(gameObject); // destroying gameobject
    }

    public void ExplodeHouse() // setting bool after explosion
    {
        blastSound = true;

        hasHouseExploded = true;

        Collider[] colliders = Physics.OverlapSphere(transform.position, blastRadius);
        foreach (Collider nearbyObject in colliders)
        {
            Rigidbody rb = nearbyObject.GetComponent<Rigidbody>();

           if (rb != null) rb.isKinematic = false;
            door.enabled = false;

            if (rb != null)
            {
                rb.AddExplosionForce(blastForce, transform.position, blastRadius);
            }
        }
        Destroy(gameObject);
    }
}
