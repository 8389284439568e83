/*
 * On load, reports LvlUnlckdname as a completed progression to GameAnalytics and saves 1 under
 * that PlayerPrefs key.
 */
using GameAnalyticsSDK;
using UnityEngine;

public class ModernHouseUnlock : MonoBehaviour
{
	public string LvlUnlckdname;

	private void Start()
	{
		GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, this.LvlUnlckdname);
		PlayerPrefs.SetInt(this.LvlUnlckdname, 1);
		PlayerPrefs.Save();
	}
}
