/*
 * Stand-in for the AppsFlyer attribution SDK (a tracking service, not rebuilt; see README): it keeps the key,
 * the app id and the collection switches, and makes a device id at init. Nothing is sent anywhere.
 */
using System;

public static class AppsFlyer
{
    public static string key { get; private set; }
    public static string appId { get; private set; }
    public static bool collectAndroidID { get; private set; }
    public static bool collectIMEI { get; private set; }
    static string appsFlyerId;

    public static void setAppsFlyerKey(string key)
    {
        AppsFlyer.key = key;
    }

    public static void setAppID(string appleAppId)
    {
        appId = appleAppId;
    }

    public static void init(string key, string callbackObject)
    {
        AppsFlyer.key = key;
        appsFlyerId = DateTime.UtcNow.Ticks + "-" + Guid.NewGuid().ToString("N").Substring(0, 16);
    }

    public static string getAppsFlyerId()
    {
        return appsFlyerId;
    }

    public static void setCollectAndroidID(bool shouldCollect)
    {
        collectAndroidID = shouldCollect;
    }

    public static void setCollectIMEI(bool shouldCollect)
    {
        collectIMEI = shouldCollect;
    }
}
