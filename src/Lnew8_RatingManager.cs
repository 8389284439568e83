/*
 * Awards and saves stars for this level once the bomb is safe. Each frame, while
 * Lnew8_Manager.instance.bombsSafeCount is exactly 1, the remaining Lnew8_Manager.countdown is
 * compared with three thresholds. A value at or above awesomeRating gives 3 stars, a value from
 * welldoneRating up to awesomeRating gives 2, and anything below welldoneRating gives 1. The best
 * result, saved under "Lnew8stars", only ever rises. EventRewardsManager.StarCount grows by the
 * difference and is saved under "StarCount".
 */
using UnityEngine;

public class Lnew8_RatingManager : MonoBehaviour {
    public static Lnew8_RatingManager instance = null;

    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;
    int Lnew8stars;
    /// <summary>
    /// One flag per tier, so each tier's reward is added at most once per scene even though Update
    /// keeps running.
    /// </summary>
    bool notcollected1, notcollected2, notcollected3;
    void Awake()
    {

        instance = this;
        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }

   
    void Update () {
        if(Lnew8_Manager.instance.bombsSafeCount == 1)
        {
        if (Lnew8_Manager.countdown >= awesomeRating )
        {
            awesomePanel.SetActive(true);
            
            if (Lnew8_Rate.Lnew8)
            {
                Lnew8stars = PlayerPrefs.GetInt("Lnew8stars");
                    // Pays out only when the saved best is beaten. Example: a saved best of 1 adds
                    // 2 to StarCount and saves 3; a saved best of 3 skips the block.
                    if (Lnew8stars < 3 && notcollected3==true)
                {
                        // Leaves exactly one of the three per-tier keys at 1, recording the tier
                        // that last raised the saved best.
                        PlayerPrefs.SetInt("Lnew8_3stars", 1);
                        PlayerPrefs.SetInt("Lnew8_2stars", 0);
                        PlayerPrefs.SetInt("Lnew8_1stars", 0);
                        if (Lnew8stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("Lnew8stars", 3);
                   
                }
                    if (Lnew8stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                    PlayerPrefs.SetInt("Lnew8stars", 3);
                }
                    if (Lnew8stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                    PlayerPrefs.SetInt("Lnew8stars", 3);
                    }
                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }

        // The upper bound excludes the 3-star case, and the awesome panel is turned off so that
        // only one tier panel shows.
        if (Lnew8_Manager.countdown >= welldoneRating && Lnew8_Manager.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            awesomePanel.SetActive(false);
            if (Lnew8_Rate.Lnew8)
            {
                Lnew8stars = PlayerPrefs.GetInt("Lnew8stars");
                    if (Lnew8stars < 2 &&  notcollected2 ==true)
                {
                        PlayerPrefs.SetInt("Lnew8_3stars", 0);
                        PlayerPrefs.SetInt("Lnew8_2stars", 1);
                        PlayerPrefs.SetInt("Lnew8_1stars", 0);
                        if (Lnew8stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("Lnew8stars", 2);
                }
                else
                    {
                        // Reached only from a saved best of 0, so the full 2 stars are added.
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("Lnew8stars", 2);
                    }
                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }

        // Any finish below welldoneRating still earns 1 star, but only if no star was saved
        // before.
        if ( Lnew8_Manager.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
                if (Lnew8_Rate.Lnew8)
                {
                    Lnew8stars = PlayerPrefs.GetInt("Lnew8stars");
                    if (Lnew8stars < 1 && notcollected1 == true)
                    {
                        PlayerPrefs.SetInt("Lnew8_3stars", 0);
                        PlayerPrefs.SetInt("Lnew8_2stars", 0);
                        PlayerPrefs.SetInt("Lnew8_1stars", 1);
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("Lnew8stars", 1);
                        notcollected1 = false;
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                    }
                }
            }
        }

    }
}
