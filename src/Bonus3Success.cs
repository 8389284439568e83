/*
 * Ends a round successfully when a "Bomb1" object enters this trigger. It sets bomb1sucess, which
 * Bonus3Manager, B3Blast and B3Bomb read through the static instance, and destroys the bomb.
 */
using UnityEngine;

public class Bonus3Success : MonoBehaviour
{

    public static Bonus3Success instance = null;
    public bool bomb1sucess;

    void Awake()
    {
        instance = this;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            bomb1sucess = true;
            Destroy(other.gameObject);
        }


    }
}
