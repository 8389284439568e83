/*
 * Reports completion of the level named by LvlUnlckdname to GameAnalytics and saves that name as a
 * PlayerPrefs flag set to 1.
 */
using UnityEngine;
using GameAnalyticsSDK;
using UnityEngine.SocialPlatforms;

public class UnlockLevel_32 : MonoBehaviour {

    public string LvlUnlckdname;
    // Use this for initialization
    void Start () {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);

        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();
	}
    
}
