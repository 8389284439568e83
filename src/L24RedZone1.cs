/*
 * Raises a static flag for a quarter second each time a "Bomb1" object enters this trigger.
 */
using UnityEngine;
using System.Collections;

public class L24RedZone1 : MonoBehaviour
{
	 public static bool inRedZone;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            inRedZone = true;
            Debug.Log("bomb is in redzone");
             // Each entry starts its own timer, so the flag clears 0.25 s after an entry even if
             // another entry came later.
             StartCoroutine(OFF());
        }
    }
   IEnumerator OFF()
    {
        yield return new WaitForSeconds(0.25f);
        inRedZone = false;
    }
}
