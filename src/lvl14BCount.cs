using UnityEngine;

public class lvl14BCount : MonoBehaviour
{
    // Bombs of the last level that reached this exit; at 2 both are safe.
    public static int bCount;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            bCount += 1;
        }
    }
}
