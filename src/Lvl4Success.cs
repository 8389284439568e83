/*
 * Trigger zone for level 4. When a Bomb1-tagged object enters, it records success for the rating
 * script, adds one to Level4Manager's safe count and destroys the bomb.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


//SUCCESS TRIGGER TO REST BOMB INSIDE

public class Lvl4Success : MonoBehaviour
{
    
    public bool bomb1sucess;

    public static Lvl4Success instance = null;

    private void Awake()
    {
        instance = this;
    }
   
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            bomb1sucess = true;
            Level4Manager.instance.bombsSafeCount += 1;
            
            // The bomb is destroyed right away, so it cannot enter again, and each bomb is counted
            // once.
            Destroy(other.gameObject);
           
        }
    }
}
