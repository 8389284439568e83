/*
 * On Start, sends a completed progression event to GameAnalytics, stores 1 under LvlUnlckdname and
 * saves PlayerPrefs to disk.
 */
using UnityEngine;

public class UnlockLvl31 : MonoBehaviour
{
    public string LvlUnlckdname;

	private void Start()
	{
        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
		PlayerPrefs.Save();
	}



}
