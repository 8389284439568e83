/*
 * Sets the static inRedZone flag when a Bomb1-tagged collider enters; nothing here clears it.
 */
using UnityEngine;

public class RedZone1 : MonoBehaviour
{
    public static bool inRedZone;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            inRedZone = true;
            Debug.Log("bomb is in redzone");
        }
    }
}
