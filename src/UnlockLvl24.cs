/*
 * On start, sends a GameAnalytics Complete progression event for LvlUnlckdname and saves 1 under
 * that key.
 */
using UnityEngine;

public class UnlockLvl24 : MonoBehaviour
{
    public string LvlUnlckdname;
    void Start()
    {

        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();

    }
}
