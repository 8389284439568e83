using UnityEngine;

public class Ads_Punish : MonoBehaviour
{
    // How many times the bomb has blasted since the level was loaded; the level managers reset it in
    // Start and count it on their retries.
    public static int blastedTimes;
}
