/*
 * Marks level 27 as the current level for the rating classes. Start sets its own two static flags
 * and clears the level flags it lists on the other rate classes.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class RateLvl27 : MonoBehaviour
{
    /// <summary>
    /// Both flags are static, so they keep their values across scene loads until something
    /// reassigns them.
    /// </summary>
    public static bool lvl27;
    public static bool Islvl27;

    // Use this for initialization
    void Start()
    {

        lvl27 = true;
        Islvl27 = true;

            // These flags outlive a scene load, so any left true by a level played earlier stays
            // set until it is cleared here.
            rate1.lvl1 = false;
            rate2.lvl2 = false;
            rate3.lvl3 = false;
            rate4.lvl4 = false;
            rate5.lvl5 = false;
            rate6.lvl6 = false;
            rate7.lvl7 = false;
            rate8.lvl8 = false;
            rate9.lvl9 = false;
            rate10.lvl10 = false;
            rate11.lvl11 = false;
            rate12.lvl12 = false;
            rate13.lvl13 = false;
            rate14.lvl14 = false;
            rate15.lvl15 = false;
            rate17.lvl17 = false;
            rate16.lvl16 = false;
            rate18.lvl18 = false;
            rate19.lvl19 = false;
            RateLvl23.lvl23 = false;
            RateLvl24.lvl24 = false;
            RateLvl4.lvl4 = false;
            RateL5.lvl5 = false;
            RateL6.lvl6 = false;
            RateLvl26.lvl26 = false;
        

    }

}
