/*
 * Shows a rating panel once Level22Manager reports six bombs safe, choosing the panel by comparing
 * the remaining countdown with two inspector thresholds. When RateLevel22.lvl21 is set, it also
 * saves the star rating earned and adds any newly earned stars to EventRewardsManager.StarCount.
 * Awake registers the static instance and arms one collection flag per rating, so each rating pays
 * out at most once after each Awake. Update checks these conditions on every frame.
 */
using UnityEngine;

public class Level22RatingManager : MonoBehaviour
{
    public static Level22RatingManager instance = null;

    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    private int lvl22stars;
    private bool notcollected1;
    private bool notcollected2;
    private bool notcollected3;
    void Awake()
    {
        instance = this;
        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }
    void Update()
    {
        // The bands assume awesomeRating is at least welldoneRating; with 60 and 30, for example,
        // a countdown of 45 falls only in the well-done band.
        if (Level22Manager.instance.bombsSafeCount == 6 && Level22Manager.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            if (RateLevel22.lvl21)
            {
                // A missing key reads as 0, so a first clear counts as zero stars saved.
                lvl22stars = PlayerPrefs.GetInt("lvl22Stars");
                // Only stars above the saved count are added: a saved count of 1 gives +2, a saved
                // count of 2 gives +1, and the saved count then becomes 3.
                if(lvl22stars < 3 && notcollected3)
                {
                    // The three 21_ keys are written as a one-hot record of the rating just saved.
                    PlayerPrefs.SetInt("21_3stars", 1);
                    PlayerPrefs.SetInt("21_2stars", 0);
                    PlayerPrefs.SetInt("21_1stars", 0);
                    if(lvl22stars == 2)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                        PlayerPrefs.SetInt("lvl22Stars", 3);
                    }
                    if (lvl22stars == 1)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
                        PlayerPrefs.SetInt("lvl22Stars", 3);
                    }
                    if (lvl22stars == 0)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 3;
                        PlayerPrefs.SetInt("lvl22Stars", 3);
                    }
                    notcollected3 = false;
                    // StarCount is saved right after each payout so that the total is kept across
                    // restarts.
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
        if (Level22Manager.instance.bombsSafeCount == 6 && Level22Manager.countdown >= welldoneRating && Level22Manager.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            // Hides the awesome panel so that only one of the two upper panels stays shown.
            awesomePanel.SetActive(false);
            if (RateLevel22.lvl21)
            {
                lvl22stars = PlayerPrefs.GetInt("lvl22Stars");
                if (lvl22stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("21_3stars", 0);
                    PlayerPrefs.SetInt("21_2stars", 1);
                    PlayerPrefs.SetInt("21_1stars", 0);
                    if (lvl22stars == 1)
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                        PlayerPrefs.SetInt("lvl22Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
                        PlayerPrefs.SetInt("lvl22Stars", 2);
                    }
                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
        if (Level22Manager.instance.bombsSafeCount == 6 && Level22Manager.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            if (RateLevel22.lvl21)
            {
                lvl22stars = PlayerPrefs.GetInt("lvl22Stars");
                if (lvl22stars < 1 && notcollected1)
                {
                    PlayerPrefs.SetInt("21_3stars", 0);
                    PlayerPrefs.SetInt("21_2stars", 0);
                    PlayerPrefs.SetInt("21_1stars", 1);
                    EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
                    PlayerPrefs.SetInt("lvl22Stars", 1);
                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
    }
}
