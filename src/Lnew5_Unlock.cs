using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class Lnew5_Unlock : MonoBehaviour
{
	public string LvlUnlckdname;
	// Start is called before the first frame update
	void Start()
	{
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, LvlUnlckdname);
        PlayerPrefs.SetInt(LvlUnlckdname, 1);
        PlayerPrefs.Save();

    }

}
