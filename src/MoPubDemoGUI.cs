using UnityEngine;

public class MoPubDemoGUI : MonoBehaviour
{
    public static MoPubDemoGUI instance = null;
    // Grenade rewards left to watch; grandaTimesWatched loads and shows it.
    public static int grandaWatched_times;
    // Set when a rewarded ad has been watched; the level managers read and clear it.
    public bool RAdWatched;

    void Awake()
    {
        instance = this;
    }
}
