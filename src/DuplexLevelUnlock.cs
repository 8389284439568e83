/*
 * On Start, reports a completed progression under LvlUnlckdname to GameAnalytics, then stores 1
 * under that same PlayerPrefs key and saves at once.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class DuplexLevelUnlock : MonoBehaviour
{
    public string LvlUnlckdname;

    void Start()
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();
    }
}
