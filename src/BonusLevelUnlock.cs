/*
 * Marks a level as unlocked on Start by logging a Complete progression event and saving 1 under
 * the key LvlUnlckdname.
 */
using GameAnalyticsSDK;
using UnityEngine;

public class BonusLevelUnlock : MonoBehaviour {

    // Change this string to level name
    public string LvlUnlckdname;

    void Start()
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();
    }
}
