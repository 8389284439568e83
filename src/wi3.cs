/*
 * Adds one to lvl9.instance.bombsSafeCount for each Bomb1-tagged object that enters, then disables
 * that object's SphereCollider so it stops raising trigger events through that collider.
 */
using UnityEngine;

public class wi3 : MonoBehaviour
{
    public static wi3 instance = null;
    public bool bomb1sucess;
    private void Awake()
    {
        instance = this;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
         {
            lvl9.instance.bombsSafeCount++;
            other.GetComponent<SphereCollider>().enabled = false;
        }
    }
}
