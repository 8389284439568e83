/*
 * Once DuplexHouseManager reports four bombs safe, picks a rating panel each frame from the
 * remaining countdown. When RateDuplex.lvl20 is set, it also raises the best star count saved
 * under "lvl21Stars" and adds only the difference to EventRewardsManager.StarCount. Higher
 * countdown values earn more: at least awesomeRating gives 3 stars, at least welldoneRating gives
 * 2, and anything lower gives 1. The three notcollected flags, set in Awake, keep each tier from
 * paying out more than once per load while Update keeps running.
 */
using UnityEngine;

public class DuplexRatingManager : MonoBehaviour
{
    public static DuplexRatingManager instance = null;
    /// <summary>
    /// Thresholds are compared with the countdown; the tiers only split cleanly when awesomeRating
    /// is at least welldoneRating.
    /// </summary>
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;
    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;
    int lvl21stars;
    bool notcollected1;
    bool notcollected2;
    bool notcollected3;

    private void Awake()
    {
        instance = this;
        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }

    void Update()
    {
        if (DuplexHouseManager.instance.bombsSafeCount == 4 && DuplexHouseManager.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            if (RateDuplex.lvl20 == true)
            {
                lvl21stars = PlayerPrefs.GetInt("lvl21Stars", 0);
                // Pays only the missing stars: a saved best of 1 adds 2 and stores 3, and a saved
                // best of 3 adds nothing.
                if (lvl21stars < 3 && notcollected3)
                {
                    // One of the three "20_*stars" keys is set to 1 to mark the tier just earned.
                    PlayerPrefs.SetInt("20_3stars", 1);
                    PlayerPrefs.SetInt("20_2stars", 0);
                    PlayerPrefs.SetInt("20_1stars", 0);
                    if (lvl21stars == 2)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                        PlayerPrefs.SetInt("lvl21Stars", 3);
                    }
                    if (lvl21stars == 1)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
                        PlayerPrefs.SetInt("lvl21Stars", 3);
                    }
                    if (lvl21stars == 0)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 3;
                        PlayerPrefs.SetInt("lvl21Stars", 3);
                    }
                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }

        // With awesomeRating 60 and welldoneRating 30, a countdown of 45 lands in this tier.
        if (DuplexHouseManager.instance.bombsSafeCount == 4 && DuplexHouseManager.countdown >= welldoneRating && DuplexHouseManager.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            awesomePanel.SetActive(false);
            lvl21stars = PlayerPrefs.GetInt("lvl21Stars");
            if (RateDuplex.lvl20 == true && lvl21stars < 2 && notcollected2)
            {
                PlayerPrefs.SetInt("20_3stars", 0);
                PlayerPrefs.SetInt("20_2stars", 1);
                PlayerPrefs.SetInt("20_1stars", 0);
                if (lvl21stars == 1)
                {
                    EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                    PlayerPrefs.SetInt("lvl21Stars", 2);
                }
                else
                {
                    // Reached when the saved best is 0, so the full 2 stars are added.
                    EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
                    PlayerPrefs.SetInt("lvl21Stars", 2);
                }
                notcollected2 = false;
                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
            }
        }


        if (DuplexHouseManager.instance.bombsSafeCount == 4 && DuplexHouseManager.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            if (RateDuplex.lvl20 == true)
            {
                lvl21stars = PlayerPrefs.GetInt("lvl21Stars");
                // Only a level with no saved stars earns the single star.
                if (lvl21stars < 1 && notcollected1)
                {
                    PlayerPrefs.SetInt("20_3stars", 0);
                    PlayerPrefs.SetInt("20_2stars", 0);
                    PlayerPrefs.SetInt("20_1stars", 1);
                    EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                    PlayerPrefs.SetInt("lvl21Stars", 1);
                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }

    }
}
