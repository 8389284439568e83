/*
 * On scene start, sends a GameAnalytics completion event named LvlUnlckdname and saves that same
 * name as a PlayerPrefs key set to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class UnlockL6 : MonoBehaviour {
		public string LvlUnlckdname;
	void Start () {
		GameAnalytics.NewProgressionEvent (GAProgressionStatus.Complete, LvlUnlckdname);
		PlayerPrefs.SetInt(LvlUnlckdname,1);
		PlayerPrefs.Save();
		}
		
}
