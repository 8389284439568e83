/*
 * Shows one of three rating panels once lvl9.twoBombsSafe is true, chosen by comparing
 * lvl9.countdown with awesomeRating and welldoneRating. When rate16.lvl16 is set, it also records
 * the result in PlayerPrefs and adds to EventRewardsManager.StarCount only the stars above the
 * best stored in lvl17Stars, then saves StarCount. Because Update reruns every frame, the stored
 * best and notcollected keep the award from repeating.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ratingLib : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the last ratingLib to wake is the one kept.
    /// </summary>
    public static ratingLib instance = null;

    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;
   

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;
    int lvl17stars;
    /// <summary>
    /// Gates awarding: it is cleared after stars are added and set back by Rest 8 s later.
    /// </summary>
    bool notcollected;

    private void Awake()
    {
        instance = this;
        notcollected = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (lvl9.twoBombsSafe && lvl9.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);

            if (rate16.lvl16)
            {
                PlayerPrefs.SetInt("16_3stars", 1);
                PlayerPrefs.SetInt("16_2stars", 0);
                PlayerPrefs.SetInt("16_1stars", 0);

                // GetInt yields 0 for a missing key, so a first result adds all 3 stars; a stored
                // 2 adds only 1.
                lvl17stars = PlayerPrefs.GetInt("lvl17Stars");
                if (lvl17stars < 3 && notcollected)
                {
                    if (lvl17stars == 2)
                    {
                        EventRewardsManager.StarCount++;
                        PlayerPrefs.SetInt("lvl17Stars", 3);
                    }
                    if (lvl17stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl17Stars", 3);
                    }
                    if (lvl17stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl17Stars", 3);
                    }
                    notcollected = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    StartCoroutine(Rest());
                }
            }
        }

        // With welldoneRating at most awesomeRating, the three bands do not overlap; for example,
        // awesome 20, welldone 10 and countdown 15 land here.
        if (lvl9.twoBombsSafe && lvl9.countdown >= welldoneRating && lvl9.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);

            if (rate16.lvl16)
            {
                lvl17stars = PlayerPrefs.GetInt("lvl17Stars");
                // The 2-star flags are written only if no 3-star best is stored, so a worse replay
                // does not downgrade them.
                if (lvl17stars <= 2)
                {
                    PlayerPrefs.SetInt("16_3stars", 0);
                    PlayerPrefs.SetInt("16_2stars", 1);
                    PlayerPrefs.SetInt("16_1stars", 0);
                }

                // Example: a stored 0 goes to the else branch, adds 2 and stores 2; a later
                // awesome result then adds 1 to reach 3.
                if (lvl17stars < 2 && notcollected)
                {
                    if (lvl17stars == 1)
                    {
                        EventRewardsManager.StarCount++;
                        PlayerPrefs.SetInt("lvl17Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl17Stars", 2);
                    }
                    notcollected = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    StartCoroutine(Rest());
                }
            }
        }

        if (lvl9.twoBombsSafe && lvl9.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);

            if (rate16.lvl16)
            {
                lvl17stars = PlayerPrefs.GetInt("lvl17Stars");
                if (lvl17stars <= 1)
                {
                    PlayerPrefs.SetInt("16_3stars", 0);
                    PlayerPrefs.SetInt("16_2stars", 0);
                    PlayerPrefs.SetInt("16_1stars", 1);
                }

                // Awards the single star only when nothing is stored; a stored 1, 2 or 3 already
                // covers it.
                if (lvl17stars < 1 && notcollected)
                {
                    EventRewardsManager.StarCount++;
                    PlayerPrefs.SetInt("lvl17Stars", 1);
                    notcollected = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    StartCoroutine(Rest());
                }
            }
        }
    }

    /// <summary>
    /// Eight seconds after an award, lets the next one through if the stored best is still below
    /// the band reached.
    /// </summary>
    IEnumerator Rest()
    {
        yield return new WaitForSeconds(8f);
        notcollected = true;
    }
}
