using UnityEngine;

public class lvl14BCount : MonoBehaviour
{
    // Bombs of the last level that reached this exit; at 2 both are safe.
    public static int bCount;

    // Cleared when the last level is left: bomb1, MH_BombMov and superMarketBombmov stop at 2.
    void OnDestroy()
    {
        bCount = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            bCount += 1;
        }
    }
}
