/*
 * Keeps this object alive across scene loads and initializes GameAnalytics.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class DND : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this);
        
        GameAnalytics.Initialize();
    }

   
}
