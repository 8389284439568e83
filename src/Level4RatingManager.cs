/*
 * Once Lvl4Success reports the bomb delivered, this script shows a rating panel each frame based
 * on Level4Manager.countdown compared with two thresholds. When RateLvl4 marks level 4 as current,
 * it raises the saved best star count for the level and adds only the difference to
 * EventRewardsManager.StarCount. The notcollected flags limit each tier's award to once per scene
 * load. The saved best keeps a lower tier from replacing a higher one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
// MAINTAINS THE STAR RATING GIVEN ON COMPLETING THE LEVEL

public class Level4RatingManager : MonoBehaviour
{
    [Header("Rating values")]

    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]

    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    public static Level4RatingManager instance = null;

    /// <summary>
    /// Best star count earned on this level so far, as read from Newlvl4stars.
    /// </summary>
    int Newlvl4stars;

    bool notcollected1;
    bool notcollected2;
    bool notcollected3;

    void Start()
    {
        // instance is assigned in Start, so scripts that read it in their own Awake may not see
        // this object.
        instance = this;
        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }
    void Update()
    {
        #region Rating_Awesome
        if(Lvl4Success.instance.bomb1sucess == true)
        {
            // Tiers: a remaining countdown at or above awesomeRating gives 3 stars, at or above
            // welldoneRating gives 2, and anything lower gives 1. For example, with thresholds 20
            // and 10, a countdown of 14.6 gives 2.
            if(Level4Manager.countdown >= awesomeRating)
            {
                awesomePanel.SetActive(true);
                if(RateLvl4.lvl4 == true)
                {
                    Newlvl4stars = PlayerPrefs.GetInt("Newlvl4stars");
                    // Awards only an upgrade. With a saved best of 1, an awesome finish adds 2 to
                    // StarCount and saves 3; a saved best of 3 skips everything.
                    if (Newlvl4stars < 3 && notcollected3 == true)
                    {
                        // Only one of the three New4 tier keys holds 1, and it marks the tier last
                        // awarded.
                        PlayerPrefs.SetInt("New4_3stars", 1);
                        PlayerPrefs.SetInt("New4_2stars", 0);
                        PlayerPrefs.SetInt("New4_1stars", 0);

                        if (Newlvl4stars == 2)
                        {
                            EventRewardsManager.StarCount += 1;
                            PlayerPrefs.SetInt("Newlvl4stars", 3);
                        }
                        if (Newlvl4stars == 1)
                        {
                            EventRewardsManager.StarCount += 2;
                            PlayerPrefs.SetInt("Newlvl4stars", 3);
                        }
                        if (Newlvl4stars == 0)
                        {
                            EventRewardsManager.StarCount += 3;
                            PlayerPrefs.SetInt("Newlvl4stars", 3);
                        }
                            // Update keeps running after success, so this flag keeps the award
                            // from repeating every frame.
                            notcollected3 = false;
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    }
                }
            }

            #endregion

            #region Rating_WellDone
            if (Level4Manager.countdown >= welldoneRating && Level4Manager.countdown < awesomeRating)
            {
                welldonePanel.SetActive(true);
                if(RateLvl4.lvl4 == true)
                {
                    Newlvl4stars = PlayerPrefs.GetInt("Newlvl4stars");
                    // If the best is already 2 or 3, only the panel is shown.
                    if (Newlvl4stars < 2 && notcollected2 == true)
                    {
                        PlayerPrefs.SetInt("New4_3stars", 0);
                        PlayerPrefs.SetInt("New4_2stars", 1);
                        PlayerPrefs.SetInt("New4_1stars", 0);

                        if (Newlvl4stars == 1)
                        {
                            EventRewardsManager.StarCount += 1;
                            PlayerPrefs.SetInt("Newlvl4stars", 2);
                        }
                        else
                        {
                            // Covers a saved best of 0, which gains 2 stars to reach 2.
                            EventRewardsManager.StarCount += 2;
                            PlayerPrefs.SetInt("Newlvl4stars", 2);
                        }
                        notcollected2 = false;
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    }
                }
            }

            #endregion

            #region Rating_Nice
            // For example, a countdown of 4.2 with welldoneRating 10 shows the nice panel, and
            // awards 1 star only when none was earned before.
            if (Level4Manager.countdown < welldoneRating)
            {
                nicePanel.SetActive(true);
                if(RateLvl4.lvl4 == true)
                {
                    Newlvl4stars = PlayerPrefs.GetInt("Newlvl4stars");
                    if (Newlvl4stars < 1 && notcollected1 == true)
                    {
                        PlayerPrefs.SetInt("New4_3stars", 0);
                        PlayerPrefs.SetInt("New4_2stars", 0);
                        PlayerPrefs.SetInt("New4_1stars", 1);

                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("Newlvl4stars", 1);
                        notcollected1 = false;
                        // The new StarCount total is saved under StarCount after each award.
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    }
                }
            }
        }
        #endregion
    }
}
