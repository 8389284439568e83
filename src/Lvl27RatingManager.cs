/*
 * Awards level 27's star rating once Lvl27Manager reports exactly one bomb safe, choosing a tier
 * from the time left on Lvl27Manager.countdown. Update checks all three bands every frame and
 * shows the matching panel. Only when RateLvl27.lvl27 is true does it compare the best rating
 * saved in PlayerPrefs with the tier reached. It adds just the missing stars to
 * EventRewardsManager.StarCount and writes both values back. Awake must run first to publish the
 * instance and arm the per-tier guards.
 */
using UnityEngine;

public class Lvl27RatingManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so the most recently woken instance is the one exposed.
    /// </summary>
    public static Lvl27RatingManager instance = null;

    /// <summary>
    /// Thresholds against the remaining countdown: at or above awesomeRating gives three stars,
    /// from welldoneRating up to below awesomeRating gives two, below welldoneRating gives one.
    /// </summary>
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    /// <summary>
    /// Best saved rating, re-read from PlayerPrefs each time a band matches; a missing key reads as
    /// 0.
    /// </summary>
    int lvl27stars;

    /// <summary>
    /// Per-tier guards so each tier adds to StarCount at most once per component lifetime, even
    /// though Update keeps matching the same band every frame.
    /// </summary>
    bool notcollected1;
    bool notcollected2;
    bool notcollected3;



    // Use this for initialization
    void Awake()
    {

        instance = this;

        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
   





    }

    // Update is called once per frame
    void Update()
    {

        if (Lvl27Manager.instance.bombsSafeCount == 1 && Lvl27Manager.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            if (RateLvl27.lvl27 == true)
            {
                lvl27stars = PlayerPrefs.GetInt("lvl27stars");
                // Only the difference from the saved best is added; a saved 1 adds 2 and stores 3.
                // Because the best is re-read every frame, a later frame in a lower band finds 3
                // saved and adds nothing.
                if (lvl27stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("27_3stars", 1);
                    PlayerPrefs.SetInt("27_2stars", 0);
                    PlayerPrefs.SetInt("27_1stars", 0);
                    if (lvl27stars == 2)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                        PlayerPrefs.SetInt("lvl27stars", 3);
                    }
                    if (lvl27stars == 1)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
                        PlayerPrefs.SetInt("lvl27stars", 3);
                    }
                    if (lvl27stars == 0)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 3;
                        PlayerPrefs.SetInt("lvl27stars", 3);
                    }
                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
        }
        // The upper bound keeps this band apart from the awesome one; with awesomeRating 20 and
        // welldoneRating 10, a countdown of 15 lands here and hides the awesome panel.
        if (Lvl27Manager.instance.bombsSafeCount == 1 && Lvl27Manager.countdown >= welldoneRating && Lvl27Manager.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            awesomePanel.SetActive(false);
            if (RateLvl27.lvl27 == true)
            {
                lvl27stars = PlayerPrefs.GetInt("lvl27stars");
                if (lvl27stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("27_3stars", 0);
                    PlayerPrefs.SetInt("27_2stars", 1);
                    PlayerPrefs.SetInt("27_1stars", 0);
                    if (lvl27stars == 1)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                        PlayerPrefs.SetInt("lvl27stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
                        PlayerPrefs.SetInt("lvl27stars", 2);
                    }
                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
        if (Lvl27Manager.instance.bombsSafeCount == 1 && Lvl27Manager.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            if (RateLvl27.lvl27 == true)
            {
                lvl27stars = PlayerPrefs.GetInt("lvl27stars");
                if (lvl27stars < 1 && notcollected1)
                {
                    PlayerPrefs.SetInt("27_3stars", 0);
                    PlayerPrefs.SetInt("27_2stars", 0);
                    PlayerPrefs.SetInt("27_1stars", 1);
                    EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                    PlayerPrefs.SetInt("lvl27stars", 1);
                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }




    }


    


}
