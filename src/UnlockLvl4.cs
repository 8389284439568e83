/*
 * When the scene starts, reports the level named by LvlUnlckdname to GameAnalytics as complete and
 * saves 1 under that name in PlayerPrefs.
 */
using GameAnalyticsSDK;
using UnityEngine;

//CHECKS FOR NEW UNLOCKED LEVEL 

public class UnlockLvl4 : MonoBehaviour
{
    public string LvlUnlckdname;   
    void Start()
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();
    }
}
