/*
 * Moves this object toward a chosen bomb while a "Bomb1"-tagged collider stays inside its trigger.
 * Update refreshes the target from the scene when a saved setting asks for it. OnTriggerStay then
 * turns toward that target and steps forward once for each listed level manager whose static BB
 * flag is set.
 */
using UnityEngine;

public class BondamFollow : MonoBehaviour
{
  public Transform Bondam;
    public Transform my;
    public float FollowSpeed;


   

    void Update()
    {
        // The target is looked up again only when the saved int equals 1. Otherwise Bondam keeps
        // whatever was assigned before, such as in the Inspector.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            // Takes the first object the tag search returns. If none exists, the previous target
            // is kept rather than cleared.
            GameObject bomb = GameObject.FindGameObjectWithTag("Bomb1");
            if (bomb != null)
                Bondam = bomb.transform;
        }
    }
    void OnTriggerStay(Collider other)
    {
        

        // The trigger only gates movement. The object steered toward is Bondam, which may be a
        // different bomb from the one overlapping.
        if (other.gameObject.tag =="Bomb1")
        {
            // These checks are separate ifs, so every true flag adds another LookAt and step. With
            // FollowSpeed 2, a 0.02 s delta and two flags set, the object moves 0.08 units in one
            // call.
            if (level2.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (lvl10.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (lvl9.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }

            if (ThreeBM1.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }

            if (Level23Manager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }

            if (L24Manager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (Level22Manager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (DuplexHouseManager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (SupermarketManager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (PoolManager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }

            if (Level4Manager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (L5Manager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }
            if (L6Manager.BB == true)
            {
                transform.LookAt(Bondam);
                transform.Translate(0, 0, FollowSpeed * Time.deltaTime);
            }




        }
       
      
    }

   
}
