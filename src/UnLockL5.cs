using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;


public class UnLockL5 : MonoBehaviour
{

 public string LvlUnlckdname;

    // Start is called before the first frame update
    void Start()
    {
    	 GameAnalytics.NewProgressionEvent (GAProgressionStatus.Complete, LvlUnlckdname);
    	PlayerPrefs.SetInt(LvlUnlckdname, 1);
 		PlayerPrefs.Save();



    }

}
