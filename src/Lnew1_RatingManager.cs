/*
 * Watches this level's result and awards stars. Each frame, once one bomb is in the safe zone, it
 * picks a tier from the remaining countdown and shows that tier's panel. If this level is flagged
 * active, it raises the saved best ("Lnew1stars") and adds only the stars not yet earned to the
 * shared star total. Both values are saved to PlayerPrefs.
 */
using UnityEngine;


public class Lnew1_RatingManager : MonoBehaviour
{
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;
    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;
    int Lnew1stars;
    /// <summary>
    /// These flags are per tier and per instance, so each tier pays out at most once while this
    /// object lives, even though Update runs every frame.
    /// </summary>
    bool notcollected1 = true, notcollected2 = true, notcollected3 = true;
    public static Lnew1_RatingManager instance = null;

    void Awake()
    {
        // Static handle that other scripts can use to reach the rating manager in the scene.
        instance = this;
    }
    void Update()
    {
        // Three stars when the countdown is at or above awesomeRating. For example, with
        // awesomeRating 20 and a countdown of 23.4, this tier is chosen.
        if (Lnew1_Manager.instance.bombsSafeCount == 1 && Lnew1_Manager.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            if (Lnew1_Rate.Lnew1)
            {
                Lnew1stars = PlayerPrefs.GetInt("Lnew1stars");
                if (Lnew1stars < 3 && notcollected3)
                {
                    // Exactly one of the three per-tier keys is set to 1, so the record shows only
                    // the current best tier.
                    PlayerPrefs.SetInt("Lnew1_3stars", 1);
                    PlayerPrefs.SetInt("Lnew1_2stars", 0);
                    PlayerPrefs.SetInt("Lnew1_1stars", 0);


                    // Only the difference from the saved best is added. A saved 2 gives +1, a
                    // saved 1 gives +2 and a saved 0 gives +3, and each case stores 3.
                    if (Lnew1stars == 2)
                    {
                        EventRewardsManager.StarCount++;
                        PlayerPrefs.SetInt("Lnew1stars", 3);
                    }
                    if (Lnew1stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("Lnew1stars", 3);
                    }
                    if (Lnew1stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("Lnew1stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

        }

        // Two stars when the countdown is in [welldoneRating, awesomeRating). This branch also
        // hides the awesome panel.
        if (Lnew1_Manager.instance.bombsSafeCount == 1 && Lnew1_Manager.countdown >= welldoneRating && Lnew1_Manager.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            awesomePanel.SetActive(false);
            if (Lnew1_Rate.Lnew1)
            {
                Lnew1stars = PlayerPrefs.GetInt("Lnew1stars");
                if (Lnew1stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("Lnew1_3stars", 0);
                    PlayerPrefs.SetInt("Lnew1_2stars", 1);
                    PlayerPrefs.SetInt("Lnew1_1stars", 0);

                    // A saved 1 gives +1. Any other value below 2, normally 0 from GetInt's
                    // default, gives +2. Both cases store 2.
                    if (Lnew1stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("Lnew1stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("Lnew1stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
        // One star when the countdown is below welldoneRating. A star is added only if nothing has
        // been saved yet.
        if (Lnew1_Manager.instance.bombsSafeCount == 1 && Lnew1_Manager.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            if (Lnew1_Rate.Lnew1)
            {
                Lnew1stars = PlayerPrefs.GetInt("Lnew1stars");
                if (Lnew1stars < 1 && notcollected1)
                {
                    PlayerPrefs.SetInt("Lnew1_3stars", 0);
                    PlayerPrefs.SetInt("Lnew1_2stars", 0);
                    PlayerPrefs.SetInt("Lnew1_1stars", 1);
                    
                        EventRewardsManager.StarCount++;
                        PlayerPrefs.SetInt("Lnew1stars", 1);
                    

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
    }
}
