/*
 * On Start, sends a GameAnalytics Complete progression event and stores 1 under LvlUnlckdname.
 */
using UnityEngine;

public class Lnew7_unlock : MonoBehaviour
{
  public string LvlUnlckdname;
  private void Start()
  {
	  GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, LvlUnlckdname);
	  PlayerPrefs.SetInt(LvlUnlckdname, 1);
	  PlayerPrefs.Save();
  }
}
