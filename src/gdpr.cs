/*
 * Handles the ad-consent panel. Each choice stores yesRelevantAds and noRelevantAds as opposite
 * 1/0 PlayerPrefs values, then hides the panel and shows mm. OpenGDPRpanel reopens the panel from
 * settings, and privacyPolicy opens the policy page in the browser.
 */
using UnityEngine;

public class gdpr : MonoBehaviour {

    public GameObject gdprPanel;
    public GameObject mm;
    public GameObject settings;

    public void Yes_Relevant_Ads()
    {

        PlayerPrefs.SetInt("yesRelevantAds", 1);
        PlayerPrefs.SetInt("noRelevantAds", 0);
        gdprPanel.SetActive(false);
        mm.SetActive(true);
    }

    public void No_Relevant_Ads()
    {

        PlayerPrefs.SetInt("noRelevantAds", 1);
        PlayerPrefs.SetInt("yesRelevantAds", 0);
        gdprPanel.SetActive(false);
        mm.SetActive(true);
    }
    
    
    public void privacyPolicy(){
		Application.OpenURL ("http://www.beldeno.com/privacypolicy.html");
	}

    public void OpenGDPRpanel()
    {
        gdprPanel.SetActive(true);
        settings.SetActive(false);
    }

}
