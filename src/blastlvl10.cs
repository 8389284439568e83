/*
 * Destroys this bomb and spawns the fx prefab in two cases: when lvl10.countdown runs out before
 * the second bomb is marked safe, or when it touches an object tagged "Bomb1". Start resets the
 * static flags and camera shake, and ExplodeBomb sets the shake values and hasExploded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class blastlvl10 : MonoBehaviour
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

        // && binds tighter than ||, and the two halves differ only in bomb1sucess. The test
        // therefore reduces to countdown <= 0, not yet exploded and bomb2sucess false. For
        // example, bomb1sucess true with bomb2sucess false still explodes.
        if (lvl10.countdown <= 0f && hasExploded == false && !sucessIndicatorlvl10.instance.bomb1sucess && !sucessIndicator2.bomb2sucess || lvl10.countdown <= 0f && hasExploded == false && sucessIndicatorlvl10.instance.bomb1sucess && !sucessIndicator2.bomb2sucess)
        {
            ExplodeBomb();
            fx = Instantiate(fx, transform.position, Quaternion.identity);

            Debug.Log("bomb and House exploded");
        }



    }
    private void OnCollisionEnter(Collision collision) // if bomb colllides with anything besides player then it will explode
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
