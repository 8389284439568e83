/*
 * Marks the level won when a "Bomb1" object enters this trigger: it sets bomb1sucess, which
 * Lvl24RatingManager polls, bumps L24Manager's safe count and destroys the bomb.
 */
using UnityEngine;

public class Lvl24Success : MonoBehaviour {
     public static Lvl24Success instance = null;

    public bool bomb1sucess;
    void Awake()
    {
         // Set in Awake so the instance exists before the rating manager reads it in Update.
         instance = this;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            bomb1sucess = true;
            L24Manager.instance.bombsSafeCount++;
            Destroy(other.gameObject);
        }

    }

}
