/*
 * Records that a Bomb1 object reached this trigger and destroys that object.
 */
using UnityEngine;

public class sucessIndicator: MonoBehaviour
{
    public bool bomb1sucess;

    public static sucessIndicator instance = null;

    void Awake()
    {
        // The most recently awakened instance becomes the shared one.
        instance = this;
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Bomb1")
        {
            bomb1sucess = true;
            Destroy(other.gameObject);
        }
    }

}
