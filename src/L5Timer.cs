using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;


public class L5Timer : MonoBehaviour
{

   

    public Text timerText;
 


    // Update is called once per frame
    void Update()
    {
   	  	timerText.text = "" + Mathf.Round(L5Manager.countdown);
    }
}
