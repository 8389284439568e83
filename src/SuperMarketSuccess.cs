/*
 * Records a success when a Bomb1-tagged object enters this trigger, then destroys that object; the
 * most recently awakened instance is exposed statically.
 */
using UnityEngine;

public class SuperMarketSuccess : MonoBehaviour
{
    public static SuperMarketSuccess instance = null;
    public bool bomb1sucess;

    void Awake()
    {
        instance = this;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            bomb1sucess = true;
            Destroy(other.gameObject);
        }
    }

}
