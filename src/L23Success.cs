/*
 * Counts bombs that reach this trigger: each collider tagged "Bomb1" adds one to
 * Level23Manager.bombsSafeCount, then its BoxCollider is disabled so it is counted once.
 */
using UnityEngine;
using UnityEngine.UI;

public class L23Success : MonoBehaviour
{
    public bool bomb1sucess;
    public static L23Success instance = null;
    private void Awake()
    {
        instance = this;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            Level23Manager.instance.bombsSafeCount += 1;
            other.GetComponent<BoxCollider>().enabled = false;
        }
        
    }
    
}
