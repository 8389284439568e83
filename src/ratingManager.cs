/*
 * Once the bomb is defused, picks one of three bands every frame by comparing level2.countdown
 * (the time left) with awesomeRating and welldoneRating, and turns on that band's panel. For each
 * rateN flag that is set, it reads that level's stored best from PlayerPrefs. If the new band
 * beats the stored best, it adds only the difference to EventRewardsManager.StarCount, writes the
 * new best and the level's N_3stars/N_2stars/N_1stars keys, and saves the total under StarCount.
 * The three notcollected flags start true in Start and are cleared after the first award in their
 * band. Because of this, repeated Update calls cannot pay the same band twice, and stored bests
 * only ever rise.
 */
using UnityEngine;

/// <summary>
/// Component for the rating screen; all of its work happens in Start and Update, and it exposes no
/// methods of its own.
/// </summary>
public class ratingManager : MonoBehaviour {

    /// <summary>
    /// Static handle to the most recent instance. It is assigned in Start, so it stays null until
    /// this component's Start has run; nothing in this class reads it.
    /// </summary>
    public static ratingManager instance = null;

    /// <summary>
    /// Thresholds compared against level2.countdown. At or above awesomeRating gives three stars,
    /// from welldoneRating up to just below awesomeRating gives two, and below welldoneRating gives
    /// one. Example with awesomeRating 30 and welldoneRating 15: countdown 30 is awesome, 29 and 15
    /// are well done, 14 is nice. The bands stay separate only while welldoneRating is no greater
    /// than awesomeRating; otherwise one countdown can satisfy both the awesome and the nice test.
    /// </summary>
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    /// <summary>
    /// Panels for the three bands. Update calls SetActive(true) on them and never sets false, so a
    /// panel stays visible once its band has been reached.
    /// </summary>
    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    // Updating int

    private int lvl1stars;
    /// <summary>
    /// Hold the value just read from PlayerPrefs for the level being rated; every block reads
    /// before it compares, so no value carries over between frames. lvl9stars, lvl13stars and
    /// lvl15stars hold the values read for the rate10, rate12 and rate14 levels.
    /// </summary>
    private int lvl2stars;
    private int lvl3stars;
    private int lvl4stars;
    private int lvl5stars;
    private int lvl6stars;
    private int lvl7stars;
    private int lvl8stars;
    private int lvl9stars;
    private int lvl11stars;
    private int lvl13stars;
    private int lvl15stars;

    // updating bool
    private bool notcollected1, notcollected2, notcollected3;

    // Use this for initialization
    void Start () {
        // Start runs once before this component's first Update, so the flags below are ready
        // before any band can be tested.
        instance = this;
        // Each band has one flag, shared by all levels, and nothing sets it true again after
        // Start. Once any level block pays in a band, every later block in that band is skipped
        // for this component's lifetime.
        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }
	
	// Update is called once per frame
	void Update () {

        // awesome rating
        if (sucessIndicator.instance.bomb1sucess && level2.countdown >= awesomeRating) {
            // This branch is reached every frame while sucessIndicator.instance.bomb1sucess is
            // true and countdown is at or above awesomeRating. The panel call and the checks below
            // therefore repeat each frame, and the stored-best test and notcollected3 limit the
            // payout to once.
            awesomePanel.SetActive(true);

            // The rateN flags are tested one after another with no else, so if several are true in
            // one frame, the first block that pays clears notcollected3 and the rest are skipped.
            // PlayerPrefs.GetInt returns 0 for a key never written, so a level never rated reads
            // as zero stars.
            if (rate1.lvl1) {
                lvl1stars = PlayerPrefs.GetInt("lvl1Stars");
                if (lvl1stars < 3) {
                    Debug.Log(lvl1stars);
                    // For level 1 the flag test sits inside the best-below-three test; the effect
                    // is the same as the combined test used for the other levels.
                    if (notcollected3)
                    {
                        // The three band keys per level are written one-hot: the band just earned
                        // gets 1 and the other two get 0, so together they name the band of the
                        // new stored best.
                        PlayerPrefs.SetInt("1_3stars", 1);
                        PlayerPrefs.SetInt("1_2stars", 0);
                        PlayerPrefs.SetInt("1_1stars", 0);
                        Debug.Log("its running");
                        // Only the gap between three and the stored best is added: stored 2 adds
                        // 1, stored 1 adds 2, stored 0 adds 3. Example: stored 1 with StarCount 10
                        // leaves StarCount 12 and lvl1Stars 3. A stored value below zero matches
                        // none of these cases, so nothing is added and the best is not rewritten,
                        // though the band keys, the flag and the saved total are still written.
                        if (lvl1stars == 2)
                        {
                            EventRewardsManager.StarCount += 1;
                            PlayerPrefs.SetInt("lvl1Stars", 3);
                        }
                        else if (lvl1stars == 1)
                        {
                            EventRewardsManager.StarCount += 2;
                            PlayerPrefs.SetInt("lvl1Stars", 3);
                        }
                        else if (lvl1stars == 0)
                        {
                            EventRewardsManager.StarCount += 3;
                            PlayerPrefs.SetInt("lvl1Stars", 3);
                        }

                        // Clearing the flag stops the following awesome blocks in this frame, and
                        // all later frames, from paying again.
                        notcollected3 = false;
                        // The running total is saved after each award, so the stored StarCount
                        // matches the static field at that moment.
                        PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                    }
                }
            }

            // Same steps for level 2. Here the flag is part of the outer test, so when
            // notcollected3 is false the level 2 band keys are not touched.
            if (rate2.lvl2) {
                lvl2stars = PlayerPrefs.GetInt("lvl2Stars");
                if (lvl2stars < 3 && notcollected3) {
                    PlayerPrefs.SetInt("2_3stars", 1);
                    PlayerPrefs.SetInt("2_2stars", 0);
                    PlayerPrefs.SetInt("2_1stars", 0);

                    if (lvl2stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl2Stars", 3);
                    }
                    else if (lvl2stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl2Stars", 3);
                    }
                    else if (lvl2stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl2Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 3 uses the lvl3Stars best and the 3_ band keys.
            if (rate3.lvl3)
            {
                lvl3stars = PlayerPrefs.GetInt("lvl3Stars");
                if (lvl3stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("3_3stars", 1);
                    PlayerPrefs.SetInt("3_2stars", 0);
                    PlayerPrefs.SetInt("3_1stars", 0);

                    // Example: stored 2 with StarCount 7 adds one star, giving StarCount 8 and
                    // lvl3Stars 3.
                    if (lvl3stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl3Stars", 3);
                    }
                    else if (lvl3stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl3Stars", 3);
                    }
                    else if (lvl3stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl3Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 4 uses the lvl4Stars best and the 4_ band keys.
            if (rate4.lvl4) {
                lvl4stars = PlayerPrefs.GetInt("lvl4Stars");
                if (lvl4stars < 3 && notcollected3) {
                    PlayerPrefs.SetInt("4_3stars", 1);
                    PlayerPrefs.SetInt("4_2stars", 0);
                    PlayerPrefs.SetInt("4_1stars", 0);

                    if (lvl4stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl4Stars", 3);
                    }
                    else if (lvl4stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl4Stars", 3);
                    }
                    else if (lvl4stars == 0)
                    {
                        // Example: a level 4 never rated reads 0, so three stars are added at
                        // once.
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl4Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 5 uses the lvl5Stars best and the 5_ band keys.
            if (rate5.lvl5)
            {
                lvl5stars = PlayerPrefs.GetInt("lvl5Stars");
                if (lvl5stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("5_3stars", 1);
                    PlayerPrefs.SetInt("5_2stars", 0);
                    PlayerPrefs.SetInt("5_1stars", 0);

                    if (lvl5stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl5Stars", 3);
                    }
                    else if (lvl5stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl5Stars", 3);
                    }
                    else if (lvl5stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl5Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 6 uses the lvl6Stars best and the 6_ band keys.
            if (rate6.lvl6)
            {
                lvl6stars = PlayerPrefs.GetInt("lvl6Stars");
                if (lvl6stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("6_3stars", 1);
                    PlayerPrefs.SetInt("6_2stars", 0);
                    PlayerPrefs.SetInt("6_1stars", 0);

                    if (lvl6stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl6Stars", 3);
                    }
                    else if (lvl6stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl6Stars", 3);
                    }
                    else if (lvl6stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl6Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 7 uses the lvl7Stars best and the 7_ band keys.
            if (rate7.lvl7)
            {
                lvl7stars = PlayerPrefs.GetInt("lvl7Stars");
                if (lvl7stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("7_3stars", 1);
                    PlayerPrefs.SetInt("7_2stars", 0);
                    PlayerPrefs.SetInt("7_1stars", 0);

                    if (lvl7stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl7Stars", 3);
                    }
                    else if (lvl7stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl7Stars", 3);
                    }
                    else if (lvl7stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl7Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 8 uses the lvl8Stars best and the 8_ band keys.
            if (rate8.lvl8)
            {
                lvl8stars = PlayerPrefs.GetInt("lvl8Stars");
                if (lvl8stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("8_3stars", 1);
                    PlayerPrefs.SetInt("8_2stars", 0);
                    PlayerPrefs.SetInt("8_1stars", 0);

                    if (lvl8stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl8Stars", 3);
                    }
                    else if (lvl8stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl8Stars", 3);
                    }
                    else if (lvl8stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl8Stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate10 flag is paired with the lvl9stars best and the 10_ band keys. This key,
            // like lvl13stars and lvl15stars below, ends in a lowercase "stars", so any code
            // reading these bests must use the same spelling.
            if (rate10.lvl10)
            {
                lvl9stars = PlayerPrefs.GetInt("lvl9stars");
                if (lvl9stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("10_3stars", 1);
                    PlayerPrefs.SetInt("10_2stars", 0);
                    PlayerPrefs.SetInt("10_1stars", 0);

                    if (lvl9stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl9stars", 3);
                    }
                    else if (lvl9stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl9stars", 3);
                    }
                    else if (lvl9stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl9stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate12 flag is paired with the lvl13stars best and the 12_ band keys.
            if (rate12.lvl12)
            {
                lvl13stars = PlayerPrefs.GetInt("lvl13stars");
                if (lvl13stars < 3 && notcollected3)
                {
                    PlayerPrefs.SetInt("12_3stars", 1);
                    PlayerPrefs.SetInt("12_2stars", 0);
                    PlayerPrefs.SetInt("12_1stars", 0);

                    if (lvl13stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl13stars", 3);
                    }
                    else if (lvl13stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl13stars", 3);
                    }
                    else if (lvl13stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl13stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate14 flag is paired with the lvl15stars best and the 14_ band keys. This is
            // the last awesome block, so if notcollected3 is still true after it, no set rate flag
            // had a best below three this frame.
            if (rate14.lvl14) {
                lvl15stars = PlayerPrefs.GetInt("lvl15stars");
                if (lvl15stars < 3 && notcollected3) {
                    PlayerPrefs.SetInt("14_3stars", 1);
                    PlayerPrefs.SetInt("14_2stars", 0);
                    PlayerPrefs.SetInt("14_1stars", 0);

                    if (lvl15stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl15stars", 3);
                    }
                    else if (lvl15stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl15stars", 3);
                    }
                    else if (lvl15stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl15stars", 3);
                    }

                    notcollected3 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }

        // welldone rating
        if (sucessIndicator.instance.bomb1sucess && (level2.countdown >= welldoneRating) && (level2.countdown < awesomeRating)) {
            // Reached for countdown from welldoneRating up to but not including awesomeRating;
            // with awesomeRating 30 and welldoneRating 15, countdown 20 lands here. This branch
            // has its own flag, notcollected2, so earlier awesome awards do not block it.
            welldonePanel.SetActive(true);

            if (rate1.lvl1) {
                lvl1stars = PlayerPrefs.GetInt("lvl1Stars");
                // Pays only when the stored best is below two, so a level already holding two or
                // three stars keeps its best and earns nothing.
                if (lvl1stars < 2 && notcollected2) {
                    // Marks the two-star band and clears the three- and one-star markers for level
                    // 1.
                    PlayerPrefs.SetInt("1_3stars", 0);
                    PlayerPrefs.SetInt("1_2stars", 1);
                    PlayerPrefs.SetInt("1_1stars", 0);

                    // Gap to two: stored 1 adds 1. Every other value below two, including 0 and
                    // any negative, falls to the else and adds 2. So stored 0 with StarCount 10
                    // becomes StarCount 12 with lvl1Stars 2.
                    if (lvl1stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl1Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl1Stars", 2);
                    }

                    // Stops the later two-star blocks in this frame, and all later frames, from
                    // paying again.
                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Same steps for level 2, using lvl2Stars and the 2_ band keys.
            if (rate2.lvl2) {
                lvl2stars = PlayerPrefs.GetInt("lvl2Stars");
                if (lvl2stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("2_3stars", 0);
                    PlayerPrefs.SetInt("2_2stars", 1);
                    PlayerPrefs.SetInt("2_1stars", 0);

                    if (lvl2stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl2Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl2Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 3 uses lvl3Stars and the 3_ band keys.
            if (rate3.lvl3) {
                lvl3stars = PlayerPrefs.GetInt("lvl3Stars");
                if (lvl3stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("3_3stars", 0);
                    PlayerPrefs.SetInt("3_2stars", 1);
                    PlayerPrefs.SetInt("3_1stars", 0);

                    if (lvl3stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl3Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl3Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 4 uses lvl4Stars and the 4_ band keys.
            if (rate4.lvl4) {
                lvl4stars = PlayerPrefs.GetInt("lvl4Stars");
                if (lvl4stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("4_3stars", 0);
                    PlayerPrefs.SetInt("4_2stars", 1);
                    PlayerPrefs.SetInt("4_1stars", 0);

                    if (lvl4stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl4Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl4Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 5 uses lvl5Stars and the 5_ band keys.
            if (rate5.lvl5) {
                lvl5stars = PlayerPrefs.GetInt("lvl5Stars");
                if (lvl5stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("5_3stars", 0);
                    PlayerPrefs.SetInt("5_2stars", 1);
                    PlayerPrefs.SetInt("5_1stars", 0);

                    if (lvl5stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl5Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl5Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 6 uses lvl6Stars and the 6_ band keys.
            if (rate6.lvl6) {
                lvl6stars = PlayerPrefs.GetInt("lvl6Stars");
                if (lvl6stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("6_3stars", 0);
                    PlayerPrefs.SetInt("6_2stars", 1);
                    PlayerPrefs.SetInt("6_1stars", 0);

                    if (lvl6stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl6Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl6Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 7 uses lvl7Stars and the 7_ band keys.
            if (rate7.lvl7) {
                lvl7stars = PlayerPrefs.GetInt("lvl7Stars");
                if (lvl7stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("7_3stars", 0);
                    PlayerPrefs.SetInt("7_2stars", 1);
                    PlayerPrefs.SetInt("7_1stars", 0);

                    if (lvl7stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl7Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl7Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 8 uses lvl8Stars and the 8_ band keys.
            if (rate8.lvl8)
            {
                lvl8stars = PlayerPrefs.GetInt("lvl8Stars");
                if (lvl8stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("8_3stars", 0);
                    PlayerPrefs.SetInt("8_2stars", 1);
                    PlayerPrefs.SetInt("8_1stars", 0);

                    if (lvl8stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl8Stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl8Stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate10 flag is again paired with the lvl9stars best and the 10_ band keys,
            // matching the awesome branch.
            if (rate10.lvl10)
            {
                lvl9stars = PlayerPrefs.GetInt("lvl9stars");
                if (lvl9stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("10_3stars", 0);
                    PlayerPrefs.SetInt("10_2stars", 1);
                    PlayerPrefs.SetInt("10_1stars", 0);

                    if (lvl9stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl9stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl9stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate12 flag is paired with the lvl13stars best and the 12_ band keys.
            if (rate12.lvl12)
            {
                lvl13stars = PlayerPrefs.GetInt("lvl13stars");
                if (lvl13stars < 2 && notcollected2)
                {
                    PlayerPrefs.SetInt("12_3stars", 0);
                    PlayerPrefs.SetInt("12_2stars", 1);
                    PlayerPrefs.SetInt("12_1stars", 0);

                    if (lvl13stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl13stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl13stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate14 flag is paired with the lvl15stars best and the 14_ band keys; this is
            // the last two-star block.
            if (rate14.lvl14) {
                lvl15stars = PlayerPrefs.GetInt("lvl15stars");
                if (lvl15stars < 2 && notcollected2) {
                    PlayerPrefs.SetInt("14_3stars", 0);
                    PlayerPrefs.SetInt("14_2stars", 1);
                    PlayerPrefs.SetInt("14_1stars", 0);

                    if (lvl15stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl15stars", 2);
                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl15stars", 2);
                    }

                    notcollected2 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }


        // nice
        if (sucessIndicator.instance.bomb1sucess && (level2.countdown < welldoneRating)) {
            // Reached for any countdown below welldoneRating, including zero or negative; with
            // welldoneRating 15, countdown 14 and countdown 0 both land here. This branch has its
            // own flag, notcollected1.
            nicePanel.SetActive(true);

            if (rate1.lvl1) {
                lvl1stars = PlayerPrefs.GetInt("lvl1Stars");
                // Pays only when the stored best is below one, such as an unrated level reading 0,
                // so any earlier rating blocks the one-star award.
                if (lvl1stars < 1 && notcollected1) {
                    // Marks the one-star band and clears the two- and three-star markers for level
                    // 1.
                    PlayerPrefs.SetInt("1_3stars", 0);
                    PlayerPrefs.SetInt("1_2stars", 0);
                    PlayerPrefs.SetInt("1_1stars", 1);

                    // One star is the whole gap from zero, so the award is a flat one: StarCount
                    // 10 becomes 11 and lvl1Stars becomes 1.
                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl1Stars", 1);

                    // Stops the later one-star blocks in this frame, and all later frames, from
                    // paying again.
                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Same steps for level 2, using lvl2Stars and the 2_ band keys.
            if (rate2.lvl2) {
                lvl2stars = PlayerPrefs.GetInt("lvl2Stars");
                if (lvl2stars < 1 && notcollected1) {

                    PlayerPrefs.SetInt("2_3stars", 0);
                    PlayerPrefs.SetInt("2_2stars", 0);
                    PlayerPrefs.SetInt("2_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl2Stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 3 uses lvl3Stars and the 3_ band keys.
            if (rate3.lvl3) {
                lvl3stars = PlayerPrefs.GetInt("lvl3Stars");
                if (lvl3stars < 1 && notcollected1) {
                    PlayerPrefs.SetInt("3_3stars", 0);
                    PlayerPrefs.SetInt("3_2stars", 0);
                    PlayerPrefs.SetInt("3_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl3Stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 4 uses lvl4Stars and the 4_ band keys.
            if (rate4.lvl4) {
                lvl4stars = PlayerPrefs.GetInt("lvl4Stars");
                if (lvl4stars < 1 && notcollected1) {

                    PlayerPrefs.SetInt("4_3stars", 0);
                    PlayerPrefs.SetInt("4_2stars", 0);
                    PlayerPrefs.SetInt("4_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl4Stars", 1);


                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 5 uses lvl5Stars and the 5_ band keys.
            if (rate5.lvl5) {
                lvl5stars = PlayerPrefs.GetInt("lvl5Stars");
                if (lvl5stars < 1 && notcollected1) {

                    PlayerPrefs.SetInt("5_3stars", 0);
                    PlayerPrefs.SetInt("5_2stars", 0);
                    PlayerPrefs.SetInt("5_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl5Stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 6 uses lvl6Stars and the 6_ band keys.
            if (rate6.lvl6) {
                lvl6stars = PlayerPrefs.GetInt("lvl6Stars");
                if (lvl6stars < 1 && notcollected1) {

                    PlayerPrefs.SetInt("6_3stars", 0);
                    PlayerPrefs.SetInt("6_2stars", 0);
                    PlayerPrefs.SetInt("6_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl6Stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }

            // Level 7 uses lvl7Stars and the 7_ band keys.
            if (rate7.lvl7) {
                lvl7stars = PlayerPrefs.GetInt("lvl7Stars");
                if (lvl7stars < 1 && notcollected1) {

                    PlayerPrefs.SetInt("7_3stars", 0);
                    PlayerPrefs.SetInt("7_2stars", 0);
                    PlayerPrefs.SetInt("7_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl7Stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // Level 8 uses lvl8Stars and the 8_ band keys.
            if (rate8.lvl8)
            {
                lvl8stars = PlayerPrefs.GetInt("lvl8Stars");
                if (lvl8stars < 1 && notcollected1)
                {

                    PlayerPrefs.SetInt("8_3stars", 0);
                    PlayerPrefs.SetInt("8_2stars", 0);
                    PlayerPrefs.SetInt("8_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl8Stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate10 flag is paired with the lvl9stars best and the 10_ band keys, as in the
            // other two bands.
            if (rate10.lvl10)
            {
                lvl9stars = PlayerPrefs.GetInt("lvl9stars");
                if (lvl9stars < 1 && notcollected1)
                {

                    PlayerPrefs.SetInt("10_3stars", 0);
                    PlayerPrefs.SetInt("10_2stars", 0);
                    PlayerPrefs.SetInt("10_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl9stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate12 flag is paired with the lvl13stars best and the 12_ band keys.
            if (rate12.lvl12)
            {
                lvl13stars = PlayerPrefs.GetInt("lvl13stars");
                if (lvl13stars < 1 && notcollected1)
                {

                    PlayerPrefs.SetInt("12_3stars", 0);
                    PlayerPrefs.SetInt("12_2stars", 0);
                    PlayerPrefs.SetInt("12_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl13stars", 1);

                    notcollected1 = false;
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
            
            // The rate14 flag is paired with the lvl15stars best and the 14_ band keys.
            if (rate14.lvl14) {
                lvl15stars = PlayerPrefs.GetInt("lvl15stars");
                if (lvl15stars < 1 && notcollected1) {

                    PlayerPrefs.SetInt("14_3stars", 0);
                    PlayerPrefs.SetInt("14_2stars", 0);
                    PlayerPrefs.SetInt("14_1stars", 1);

                    EventRewardsManager.StarCount += 1;
                    // Stored best becomes 1; a later two- or three-star run then sees 1 and adds
                    // only the remaining gap.
                    PlayerPrefs.SetInt("lvl15stars", 1);

                    notcollected1 = false;
                    // Saving the total here keeps StarCount in PlayerPrefs equal to the static
                    // field after the final possible award of the frame.
                    PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
                }
            }
        }
	}
}
