/*
 * Awards and saves the level 26 star rating once both bombs are safe. Each frame with
 * bombsSafeCount at 2, the remaining countdown picks a band: at or above awesomeRating gives three
 * stars, from welldoneRating up to below awesomeRating gives two, and below welldoneRating gives
 * one. Stars are written only while RateLvl26.lvl26 is set and only when they raise the stored
 * best, and StarCount grows by the difference and is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl26RatingManager : MonoBehaviour
{
    public static Lvl26RatingManager instance = null;
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;
    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;
    int lvl26stars;
    /// <summary>
    /// Each flag stops its band from paying out twice while this instance lives, since Update
    /// repeats the checks every frame.
    /// </summary>
    bool notcollected1, notcollected2, notcollected3;
    void Awake()
    {
        instance = this;
        notcollected1 =true;
        notcollected2 = true;
        notcollected3 = true;
    }
    void Update()
    {
        if (Lvl26Manager.instance.bombsSafeCount == 2 && Lvl26Manager.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            if (RateLvl26.lvl26)
            {

                lvl26stars = PlayerPrefs.GetInt("lvl26Stars");
                // Example: a stored best of 1 reaching the top band adds 2 to StarCount and stores
                // 3, while a stored best of 3 skips this block.
                if (lvl26stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("26_3stars", 1);
                    PlayerPrefs.SetInt("26_2stars", 0);
                    PlayerPrefs.SetInt("26_1stars", 0);
                    if (lvl26stars == 2)
                    { EventRewardsManager.StarCount++; PlayerPrefs.SetInt("lvl26Stars", 3); }
                    if (lvl26stars == 1)
                    { EventRewardsManager.StarCount += 2; PlayerPrefs.SetInt("lvl26Stars", 3); }
                    if (lvl26stars == 0)
                    { EventRewardsManager.StarCount += 3; PlayerPrefs.SetInt("lvl26Stars", 3); }
                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
        // This band is empty unless welldoneRating is below awesomeRating, and it hides the
        // awesome panel in case that panel was shown.
        if (Lvl26Manager.instance.bombsSafeCount == 2 && (Lvl26Manager.countdown >= welldoneRating && Lvl26Manager.countdown < awesomeRating))
        {
            welldonePanel.SetActive(true);
            awesomePanel.SetActive(false);
            if (RateLvl26.lvl26)
            {
               
                lvl26stars = PlayerPrefs.GetInt("lvl26Stars");
                if (lvl26stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("26_3stars", 0);
                    PlayerPrefs.SetInt("26_2stars", 1);
                    PlayerPrefs.SetInt("26_1stars", 0);
                    // The else covers a stored best of 0, which earns both stars at once.
                    if (lvl26stars == 1)
                    { EventRewardsManager.StarCount++; PlayerPrefs.SetInt("lvl26Stars", 2); }
                    else
                    { EventRewardsManager.StarCount += 2; PlayerPrefs.SetInt("lvl26Stars", 2); }
                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
        // The nice panel is turned on without hiding the other panels.
        if (Lvl26Manager.instance.bombsSafeCount == 2 && Lvl26Manager.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            if (RateLvl26.lvl26)
            {
               
                lvl26stars = PlayerPrefs.GetInt("lvl26Stars");
                // Only a level with a stored best of 0 gets this star.
                if (lvl26stars < 1 && notcollected1)
                {
                    PlayerPrefs.SetInt("26_3stars", 0);
                    PlayerPrefs.SetInt("26_2stars", 0);
                    PlayerPrefs.SetInt("26_1stars", 1);
                    EventRewardsManager.StarCount++;
                    PlayerPrefs.SetInt("lvl26Stars", 1);
                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
    }
}
