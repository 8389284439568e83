/*
 * On start, sends a completed progression event to GameAnalytics and saves 1 under the PlayerPrefs
 * key named by LvlUnlckdname.
 */
using UnityEngine;
using GameAnalyticsSDK;


public class UnlockLvl23 : MonoBehaviour {


	public string LvlUnlckdname;

	//NON MONOBEHAVIOR METHODS  
	void Start () {

		GameAnalytics.NewProgressionEvent (GAProgressionStatus.Complete, LvlUnlckdname);
		PlayerPrefs.SetInt (LvlUnlckdname, 1);
		PlayerPrefs.Save ();

	}


}
