/*
 * When its scene starts, reports progression LvlUnlckdname complete and stores 1 under that
 * PlayerPrefs key.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class UnlockLvl27 : MonoBehaviour
{

    public string LvlUnlckdname;

    // Use this for initialization
    void Start()
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);

        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();
    }
}
