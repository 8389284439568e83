/*
 * Triggers a one-time bomb explosion when Lnew7_Manager's shared countdown runs out, unless
 * bombsSafeCount is 6, or when a Bomb1-tagged object hits this object. The explosion spawns the fx
 * prefab here, starts a camera shake and destroys every Bomb1 object, and the static hasExploded
 * flag stops it from repeating.
 */
using UnityEngine;

    public class Lnew7_Blast : MonoBehaviour
    {
        public static bool hasHouseExploded;
        public GameObject fx;
        public static bool blastSound;
        public float blastRadius = 7f;
        public float blastForce = 700f;


        // Start is called before the first frame update
        void Start()
        {
            // Static fields keep their values across scene loads, so the flags and camera shake
            // from an earlier run are cleared here.
            hasExploded = false;
            hasHouseExploded = false;
            CameraShake.shakeAmount = 0;
            CameraShake.shakeDuration = 0;
        }

        void FixedUpdate()
        {
            if ((Lnew7_Manager.countdown<=0) && !hasExploded.Equals(true) && Lnew7_Manager.instance.bombsSafeCount != 6)
            {
                GameObject[] bombObjects = GameObject.FindGameObjectsWithTag("Bomb1");
                // The loop only checks that at least one Bomb1 object exists, and the break limits
                // it to one explosion and one fx however many bombs are found.
                foreach (GameObject bomb in bombObjects)
                {
                    ExplodeBomb();
                    Instantiate(this.fx, this.transform.position, Quaternion.identity);
                    Debug.Log("bomb and House exploded");
                    break;
                }

            }


        }

        /// <summary>
        /// Contact with a Bomb1 object explodes at once, without the countdown, hasExploded or
        /// safe-count checks.
        /// </summary>
        void OnCollisionEnter(Collision collision)
        {
            if (collision.gameObject.tag == "Bomb1")
            {
                ExplodeBomb();
                Instantiate(this.fx, this.transform.position, Quaternion.identity);
            }

        }
   


    public void ExplodeBomb()
        {
            blastSound = true;
            CameraShake.shakeAmount = 0.4f;
            CameraShake.shakeDuration = 0.15f;
            // Setting hasExploded here makes the FixedUpdate condition fail on every later step.
            hasExploded = true;
            GameObject[] bombObjects1 = GameObject.FindGameObjectsWithTag("Bomb1");
            foreach (GameObject bomb in bombObjects1)
            {
                Destroy(bomb);
            }

        }


        static public bool hasExploded = false;
       
    }
