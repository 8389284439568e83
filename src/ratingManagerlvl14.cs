/*
 * Grades play into three, two or one stars once lvl14BCount.bCount reaches 2, by comparing
 * level2.countdown against two thresholds set in the inspector. The matching panel is shown. For
 * each level whose rateN.lvlN flag is set, that level's three PlayerPrefs star keys are written so
 * that exactly one of them holds 1. The check sits in Update with no latch, so while bCount stays
 * at 2 the panel activation and preference writes repeat on every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ratingManagerlvl14 : MonoBehaviour
{
    /// <summary>
    /// Lowest countdown that still earns three stars, as welldoneRating is the lowest for two. For
    /// example, with 20 and 10, a countdown of 25 or exactly 20 gives three stars, 15 or exactly 10
    /// gives two, and 9 gives one.
    /// </summary>
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    /// <summary>
    /// Shown by SetActive(true) when their band matches; nothing here hides them again, so a panel
    /// stays up once shown.
    /// </summary>
    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    /// <summary>
    /// Assigned in Start rather than Awake, so it stays null until this component starts, and the
    /// most recently started instance overwrites any earlier one.
    /// </summary>
    public static ratingManagerlvl14 instance = null;

    void Start()
    {
        instance = this;
    }

    void Update()
    {
        // Three-star band: countdown at or above awesomeRating. The bands only split the range
        // cleanly when welldoneRating is at most awesomeRating. With awesomeRating 10 and
        // welldoneRating 20, a countdown of 15 passes this test and the one-star test below, both
        // panels show, and the one-star writes, coming last, are what remain in PlayerPrefs.
        if (lvl14BCount.bCount == 2 && level2.countdown >= awesomeRating)
        {
            awesomePanel.SetActive(true);
            // Each rateN.lvlN flag is checked on its own rather than in an else chain, so if
            // several are true at once every one of those levels receives the same rating. Levels
            // 9, 11 and 13 have no branch here, so their keys are never touched by this class.
            if (rate1.lvl1)
            {
                // Writing 0 to the other two keys, not just 1 to this one, keeps a single star key
                // set even when an earlier rating of the level was different.
                PlayerPrefs.SetInt("1_3stars", 1);
                PlayerPrefs.SetInt("1_2stars", 0);
                PlayerPrefs.SetInt("1_1stars", 0);
            }

            if (rate2.lvl2)
            {
                PlayerPrefs.SetInt("2_3stars", 1);
                PlayerPrefs.SetInt("2_2stars", 0);
                PlayerPrefs.SetInt("2_1stars", 0);
            }
            if (rate3.lvl3)
            {
                PlayerPrefs.SetInt("3_3stars", 1);
                PlayerPrefs.SetInt("3_2stars", 0);
                PlayerPrefs.SetInt("3_1stars", 0);
            }
            if (rate4.lvl4)
            {
                PlayerPrefs.SetInt("4_3stars", 1);
                PlayerPrefs.SetInt("4_2stars", 0);
                PlayerPrefs.SetInt("4_1stars", 0);
            }
            if (rate5.lvl5)
            {
                PlayerPrefs.SetInt("5_3stars", 1);
                PlayerPrefs.SetInt("5_2stars", 0);
                PlayerPrefs.SetInt("5_1stars", 0);
            }
            if (rate6.lvl6)
            {
                PlayerPrefs.SetInt("6_3stars", 1);
                PlayerPrefs.SetInt("6_2stars", 0);
                PlayerPrefs.SetInt("6_1stars", 0);
            }
            if (rate7.lvl7)
            {
                PlayerPrefs.SetInt("7_3stars", 1);
                PlayerPrefs.SetInt("7_2stars", 0);
                PlayerPrefs.SetInt("7_1stars", 0);
            }
            if (rate8.lvl8)
            {
                PlayerPrefs.SetInt("8_3stars", 1);
                PlayerPrefs.SetInt("8_2stars", 0);
                PlayerPrefs.SetInt("8_1stars", 0);
            }
            if (rate10.lvl10)
            {
                PlayerPrefs.SetInt("10_3stars", 1);
                PlayerPrefs.SetInt("10_2stars", 0);
                PlayerPrefs.SetInt("10_1stars", 0);
            }
            if (rate12.lvl12)
            {
                PlayerPrefs.SetInt("12_3stars", 1);
                PlayerPrefs.SetInt("12_2stars", 0);
                PlayerPrefs.SetInt("12_1stars", 0);
            }
            if (rate14.lvl14)
            {
                PlayerPrefs.SetInt("14_3stars", 1);
                PlayerPrefs.SetInt("14_2stars", 0);
                PlayerPrefs.SetInt("14_1stars", 0);
            }
        }

        // Two-star band: the upper bound is exclusive, so a countdown equal to awesomeRating never
        // reaches this branch and stays in the three-star band above.
        if (lvl14BCount.bCount == 2 && level2.countdown >= welldoneRating && level2.countdown < awesomeRating)
        {
            welldonePanel.SetActive(true);
            if (rate1.lvl1)
            {
                PlayerPrefs.SetInt("1_3stars", 0);
                PlayerPrefs.SetInt("1_2stars", 1);
                PlayerPrefs.SetInt("1_1stars", 0);
            }

            if (rate2.lvl2)
            {
                PlayerPrefs.SetInt("2_3stars", 0);
                PlayerPrefs.SetInt("2_2stars", 1);
                PlayerPrefs.SetInt("2_1stars", 0);
            }
            if (rate3.lvl3)
            {
                PlayerPrefs.SetInt("3_3stars", 0);
                PlayerPrefs.SetInt("3_2stars", 1);
                PlayerPrefs.SetInt("3_1stars", 0);
            }
            if (rate4.lvl4)
            {
                PlayerPrefs.SetInt("4_3stars", 0);
                PlayerPrefs.SetInt("4_2stars", 1);
                PlayerPrefs.SetInt("4_1stars", 0);
            }
            if (rate5.lvl5)
            {
                PlayerPrefs.SetInt("5_3stars", 0);
                PlayerPrefs.SetInt("5_2stars", 1);
                PlayerPrefs.SetInt("5_1stars", 0);
            }
            if (rate6.lvl6)
            {
                PlayerPrefs.SetInt("6_3stars", 0);
                PlayerPrefs.SetInt("6_2stars", 1);
                PlayerPrefs.SetInt("6_1stars", 0);
            }
            if (rate7.lvl7)
            {
                PlayerPrefs.SetInt("7_3stars", 0);
                PlayerPrefs.SetInt("7_2stars", 1);
                PlayerPrefs.SetInt("7_1stars", 0);
            }
            if (rate8.lvl8)
            {
                PlayerPrefs.SetInt("8_3stars", 0);
                PlayerPrefs.SetInt("8_2stars", 1);
                PlayerPrefs.SetInt("8_1stars", 0);
            }
            if (rate10.lvl10)
            {
                PlayerPrefs.SetInt("10_3stars", 0);
                PlayerPrefs.SetInt("10_2stars", 1);
                PlayerPrefs.SetInt("10_1stars", 0);
            }
            if (rate12.lvl12)
            {
                PlayerPrefs.SetInt("12_3stars", 0);
                PlayerPrefs.SetInt("12_2stars", 1);
                PlayerPrefs.SetInt("12_1stars", 0);
            }
            if (rate14.lvl14)
            {
                PlayerPrefs.SetInt("14_3stars", 0);
                PlayerPrefs.SetInt("14_2stars", 1);
                PlayerPrefs.SetInt("14_1stars", 0);
            }
        }

        // One-star band: any countdown below welldoneRating lands here, zero or negative included,
        // so while bCount is 2 at least one panel is always shown.
        if (lvl14BCount.bCount == 2 && level2.countdown < welldoneRating)
        {
            nicePanel.SetActive(true);
            // Mirrors the three-star block with the 1 moved to the _1stars key.
            if (rate1.lvl1)
            {
                PlayerPrefs.SetInt("1_3stars", 0);
                PlayerPrefs.SetInt("1_2stars", 0);
                PlayerPrefs.SetInt("1_1stars", 1);
            }

            if (rate2.lvl2)
            {
                PlayerPrefs.SetInt("2_3stars", 0);
                PlayerPrefs.SetInt("2_2stars", 0);
                PlayerPrefs.SetInt("2_1stars", 1);
            }
            if (rate3.lvl3)
            {
                PlayerPrefs.SetInt("3_3stars", 0);
                PlayerPrefs.SetInt("3_2stars", 0);
                PlayerPrefs.SetInt("3_1stars", 1);
            }
            if (rate4.lvl4)
            {
                PlayerPrefs.SetInt("4_3stars", 0);
                PlayerPrefs.SetInt("4_2stars", 0);
                PlayerPrefs.SetInt("4_1stars", 1);
            }
            if (rate5.lvl5)
            {
                PlayerPrefs.SetInt("5_3stars", 0);
                PlayerPrefs.SetInt("5_2stars", 0);
                PlayerPrefs.SetInt("5_1stars", 1);
            }
            if (rate6.lvl6)
            {
                PlayerPrefs.SetInt("6_3stars", 0);
                PlayerPrefs.SetInt("6_2stars", 0);
                PlayerPrefs.SetInt("6_1stars", 1);
            }
            if (rate7.lvl7)
            {
                PlayerPrefs.SetInt("7_3stars", 0);
                PlayerPrefs.SetInt("7_2stars", 0);
                PlayerPrefs.SetInt("7_1stars", 1);
            }
            if (rate8.lvl8)
            {
                PlayerPrefs.SetInt("8_3stars", 0);
                PlayerPrefs.SetInt("8_2stars", 0);
                PlayerPrefs.SetInt("8_1stars", 1);
            }
            if (rate10.lvl10)
            {
                PlayerPrefs.SetInt("10_3stars", 0);
                PlayerPrefs.SetInt("10_2stars", 0);
                PlayerPrefs.SetInt("10_1stars", 1);
            }
            if (rate12.lvl12)
            {
                PlayerPrefs.SetInt("12_3stars", 0);
                PlayerPrefs.SetInt("12_2stars", 0);
                PlayerPrefs.SetInt("12_1stars", 1);
            }
            // Level 14's own keys are written only when rate14.lvl14 is set; the bCount test alone
            // does not select them.
            if (rate14.lvl14)
            {
                PlayerPrefs.SetInt("14_3stars", 0);
                PlayerPrefs.SetInt("14_2stars", 0);
                PlayerPrefs.SetInt("14_1stars", 1);
            }
        }
    }
}
