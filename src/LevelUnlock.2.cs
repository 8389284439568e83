/*
 * On Start, reports LvlUnlckdname to GameAnalytics as a completed progression and stores it in
 * PlayerPrefs as 1.
 */
using UnityEngine;

public class LevelUnlock : MonoBehaviour {
    public string LvlUnlckdname;
    // Use this for initialization
    void Start () {
        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();

    }
}
