/*
 * Awards and stores the star rating for level 32 once both bombs are safe. Each frame Update reads
 * LVL32_Managere.countdown and picks a tier: at or above awesomeRating, from welldoneRating up to
 * below awesomeRating, or below welldoneRating. The bands only stay disjoint when welldoneRating
 * is not above awesomeRating. The chosen tier's panel is shown. Only when Rate_32.lvl32 is set
 * does the code raise the saved best in lvl32stars, record the reached tier in the 32_*stars keys,
 * and add the difference to EventRewardsManager.StarCount, which is then saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class LVL32_RatingManager : MonoBehaviour
{
    public static LVL32_RatingManager instance = null;
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    int lvl32stars;
    /// <summary>
    /// Each flag lets its tier pay out at most once per component lifetime, on top of the
    /// saved-best check, because Update keeps re-entering the same branch every frame.
    /// </summary>
    bool notcollected1, notcollected2, notcollected3;

    private void Awake()
    {
        instance = this;
        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }

    private void Update()
    {
        // Update runs every frame, so everything below repeats for as long as the safe count is
        // exactly two.
        if (LVL32_Managere.instance.bombsSafeCount == 2)
        {
            if (LVL32_Managere.countdown >= awesomeRating)
            {

                awesomePanel.SetActive(true);
               
                if (Rate_32.lvl32)
                {
                    lvl32stars = PlayerPrefs.GetInt("lvl32stars");

                    // Only the gap up to three is paid: a saved best of 1 gives StarCount += 2 and
                    // stores 3, while a saved 3 skips the block.
                    if (lvl32stars < 3 && notcollected3)
                    {
                        PlayerPrefs.SetInt("32_3stars", 1);
                        PlayerPrefs.SetInt("32_2stars", 0);
                        PlayerPrefs.SetInt("32_1stars", 0);

                        if (lvl32stars == 2)
                        {
                            EventRewardsManager.StarCount += 1;
                            PlayerPrefs.SetInt("lvl32stars", 3);
                        }
                        if (lvl32stars == 1)
                        {
                            EventRewardsManager.StarCount += 2;
                            PlayerPrefs.SetInt("lvl32stars", 3);
                        }
                        if (lvl32stars == 0)
                        {
                            EventRewardsManager.StarCount += 3;
                            PlayerPrefs.SetInt("lvl32stars", 3);
                        }
                        notcollected3 = false;
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                    }

                }

            }
            if (LVL32_Managere.countdown >= welldoneRating && LVL32_Managere.countdown < awesomeRating)
            {

                welldonePanel.SetActive(true);
                awesomePanel.SetActive(false);
                if (Rate_32.lvl32)
                {
                    lvl32stars = PlayerPrefs.GetInt("lvl32stars");

                    // The else covers a saved best of 0, so it pays two; a saved 1 pays one, and
                    // both cases end at 2.
                    if (lvl32stars < 2 && notcollected2)
                    {
                        PlayerPrefs.SetInt("32_3stars", 0);
                        PlayerPrefs.SetInt("32_2stars", 1);
                        PlayerPrefs.SetInt("32_1stars", 0);
                        if (lvl32stars == 1)
                        {
                            EventRewardsManager.StarCount += 1;
                            PlayerPrefs.SetInt("lvl32stars", 2);

                        }
                        else
                        {
                            EventRewardsManager.StarCount += 2;
                            PlayerPrefs.SetInt("lvl32stars", 2);

                        }
                        notcollected2 = false;
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    }
                }
            }
            if (LVL32_Managere.countdown < welldoneRating)
            {

                nicePanel.SetActive(true);
                if (Rate_32.lvl32)
                {
                    lvl32stars = PlayerPrefs.GetInt("lvl32stars");

                    // Pays one star only when nothing has been saved yet for this level.
                    if (lvl32stars < 1 && notcollected1)
                    {
                        PlayerPrefs.SetInt("32_3stars", 0);
                        PlayerPrefs.SetInt("32_2stars", 0);
                        PlayerPrefs.SetInt("32_1stars", 1);
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl32stars", 1);
                        notcollected1 = false;
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    }
                }
            }
        }
    }
}
