/*
 * On scene start, reports the level named by LvlUnlckdname to GameAnalytics as completed, and
 * saves that name as a PlayerPrefs key set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class Lnew3_Unlock : MonoBehaviour {
    public string LvlUnlckdname;
	void Start () {

		//level complete analytic

		GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);

		PlayerPrefs.SetInt(LvlUnlckdname, 1);
		PlayerPrefs.Save();
	}
}
