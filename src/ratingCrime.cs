/*
 * Each frame, once sucessIndicatorlvl10 and sucessIndicator2 both report success, it shows one of
 * three rating panels chosen by the remaining lvl10.countdown. When rate15.lvl15 is set, it also
 * awards stars. The best result so far is kept under the lvl16Stars key. Only the difference
 * between the new rating and that best is added to EventRewardsManager.StarCount, which is then
 * saved. notcollected blocks repeated awards on later frames, and Rest re-opens it after 8
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ratingCrime : MonoBehaviour
{

    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;


    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;


    int lvl16stars;
    bool notcollected;

    /// <summary>
    /// Set in Awake; the last instance to wake overwrites it.
    /// </summary>
    public static ratingCrime instance = null;

    void Awake()
    {

        instance = this;
        notcollected = true;
    }

    void Update()
    {
        // The three bands assume awesomeRating is above welldoneRating. With 60 and 30, a
        // countdown of 45 shows only the well-done panel and 20 only the nice panel.
        if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && lvl10.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            if (rate15.lvl15==true)
            {
                lvl16stars = PlayerPrefs.GetInt("lvl16Stars");
                // Example: a stored best of 1 with an awesome result adds 2 stars and stores 3; a
                // stored best of 3 adds nothing.
                if (lvl16stars < 3 && notcollected==true)
                {
                    PlayerPrefs.SetInt("15_3stars", 1);
                    PlayerPrefs.SetInt("15_2stars", 0);
                    PlayerPrefs.SetInt("15_1stars", 0);
                    if (lvl16stars == 2)
                    {
                        EventRewardsManager.StarCount++;
                        PlayerPrefs.SetInt("lvl16Stars", 3);
                    }
                    if (lvl16stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl16Stars", 3);
                    }
                    if (lvl16stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl16Stars", 3);
                    }
                    notcollected = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    StartCoroutine(Rest());
                }
            }
        }
        if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && lvl10.countdown >= welldoneRating && lvl10.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            if (rate15.lvl15 == true)
            {
                lvl16stars = PlayerPrefs.GetInt("lvl16Stars");
                // lvl16stars is below 2 here, so the else branch covers a stored 0 and adds both
                // stars.
                if (lvl16stars < 2 && notcollected == true)
                {
                    PlayerPrefs.SetInt("15_3stars", 0);
                    PlayerPrefs.SetInt("15_2stars", 1);
                    PlayerPrefs.SetInt("15_1stars", 0);
                    if (lvl16stars == 1)
                    {
                        EventRewardsManager.StarCount++;
                        PlayerPrefs.SetInt("lvl16Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl16Stars", 2);
                    }
                    notcollected = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    StartCoroutine(Rest());
                }
            }
        }
        if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && lvl10.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            if (rate15.lvl15 == true)
            {
                lvl16stars = PlayerPrefs.GetInt("lvl16Stars");
                if (lvl16stars < 1 && notcollected == true)
                {
                    PlayerPrefs.SetInt("15_3stars", 0);
                    PlayerPrefs.SetInt("15_2stars", 0);
                    PlayerPrefs.SetInt("15_1stars", 1);
                    EventRewardsManager.StarCount++;
                    PlayerPrefs.SetInt("lvl16Stars", 1);
                    notcollected = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    StartCoroutine(Rest());
                }
            }
        }
    }
    IEnumerator Rest()
    {
        // After the pause the award check runs again. The stored best now equals the band shown,
        // so the same band adds no more stars.
        yield return new WaitForSeconds(8);
        notcollected = true;
    }
}
