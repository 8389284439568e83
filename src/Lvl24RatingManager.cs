/*
 * Shows a rating panel and records stars once the level's bomb has reached the goal. Every frame
 * after Lvl24Success reports success, L24Manager.countdown picks one of three panels. When
 * RateLvl24.lvl24 is set, the stars stored under "lvl23Stars" are raised to the new tier, and
 * EventRewardsManager.StarCount grows by the difference and is saved. Each notcollected flag keeps
 * its tier from paying out more than once per load.
 */
using UnityEngine;

public class Lvl24RatingManager : MonoBehaviour
{
     public static Lvl24RatingManager instance = null;
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    int lvl23stars;
    bool notcollected1;
    bool notcollected2;
    bool notcollected3;

    void Start()
    {
        // The three flags start true; each is cleared after its tier pays out, because Update
        // keeps running every frame.
        instance = this;
         notcollected1 = true;
         notcollected2 = true;
         notcollected3 = true;
    }

	
    void Update()
    {
        // Checked every frame; once the flag is set the matching panel stays on and the award
        // blocks run again each frame, held back only by the notcollected flags.
        if (Lvl24Success.instance.bomb1sucess)
        {
            {
                // With awesomeRating 20 and welldoneRating 10, a countdown of 25 gives awesome, 15
                // gives well done and 5 gives nice; the ranges do not overlap as long as
                // welldoneRating is below awesomeRating.
                if (L24Manager.countdown >= awesomeRating)
                {
                    awesomePanel.SetActive(true);

                    if (RateLvl24.lvl24)
                    {
                        // PlayerPrefs.GetInt gives 0 for a missing key, so a first clear counts as
                        // having 0 stars and adds 3. A best of 2 adds 1, and a best of 1 adds 2.
                        lvl23stars = PlayerPrefs.GetInt("lvl23Stars");
                        if (lvl23stars < 3)
                        {
                            if (notcollected3)
                            {
                                // Exactly one of the three tier keys is left at 1, the one for the
                                // tier just earned.
                                PlayerPrefs.SetInt("23_3stars", 1);
                                PlayerPrefs.SetInt("23_2stars", 0);
                                PlayerPrefs.SetInt("23_1stars", 0);

                                if (lvl23stars == 2)
                                {
                                    EventRewardsManager.StarCount += 1;
                                    PlayerPrefs.SetInt("lvl23Stars", 3);
                                }
                                if (lvl23stars == 1)
                                {
                                    EventRewardsManager.StarCount += 2;
                                    PlayerPrefs.SetInt("lvl23Stars", 3);
                                }
                                if (lvl23stars == 0)
                                {
                                    EventRewardsManager.StarCount += 3;
                                    PlayerPrefs.SetInt("lvl23Stars", 3);
                                }
                                // A stored value outside 0 to 2 still writes the tier keys and
                                // clears this flag, but adds no stars.
                                notcollected3 = false;
                                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                            }
                        }

                       
                    }

                }

                if (L24Manager.countdown >= welldoneRating && L24Manager.countdown < awesomeRating )
                {
                    welldonePanel.SetActive(true);
                    if (RateLvl24.lvl24)
                    {
                         lvl23stars = PlayerPrefs.GetInt("lvl23Stars");
                        // Only a stored best below 2 is raised, so a result that earns fewer stars
                        // than the stored best changes nothing but the panel shown.
                        if (lvl23stars < 2)
                        {
                            if (notcollected2)
                            {
                                PlayerPrefs.SetInt("23_3stars", 0);
                                PlayerPrefs.SetInt("23_2stars", 1);
                                PlayerPrefs.SetInt("23_1stars", 0);
                                if (lvl23stars == 1)
                                {
                                    EventRewardsManager.StarCount += 1;
                                    PlayerPrefs.SetInt("lvl23Stars", 2);
                                }
                                else
                                {
                                    EventRewardsManager.StarCount += 2;
                                    PlayerPrefs.SetInt("lvl23Stars", 2);
                                }
                                notcollected2 = false;
                                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                            }
                        }
                    }

                }

                if (L24Manager.countdown < welldoneRating)
                {
                    nicePanel.SetActive(true);

                    if (RateLvl24.lvl24)
                    {

                         lvl23stars = PlayerPrefs.GetInt("lvl23Stars");
                        // One star is granted only when nothing above 0 is stored yet.
                        if (lvl23stars < 1)
                        {
                            if (notcollected1)
                            {
                                PlayerPrefs.SetInt("23_3stars", 0);
                                PlayerPrefs.SetInt("23_2stars", 0);
                                PlayerPrefs.SetInt("23_1stars", 1);
                                EventRewardsManager.StarCount += 1;
                                PlayerPrefs.SetInt("lvl23Stars", 1);
                                notcollected1 = false;
                                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                            }
                        }
                    }

                }
            }
            

        }

    }
}
