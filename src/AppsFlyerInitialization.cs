/*
 * Configures the AppsFlyer SDK once when the object starts: key and app ID first, then init, then
 * Android ID and IMEI collection turned off.
 */
using UnityEngine;

public class AppsFlyerInitialization : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
        AppsFlyer.setAppID("YOUR_APP_ID");
        // init takes the key again, plus the name of the object that receives the tracker
        // callbacks.
        AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY", "AppsFlyerTrackerCallbacks");
        string uid = AppsFlyer.getAppsFlyerId();
        AppsFlyer.setCollectAndroidID(false);
        AppsFlyer.setCollectIMEI(false);
    }

   
}
