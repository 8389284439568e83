/*
 * Each frame after SuperMarketSuccess reports bomb1sucess, picks one of three rating panels from
 * the remaining SupermarketManager.countdown. When rate19.lvl19 is set, it also writes the level
 * 19 star flags and adds to EventRewardsManager.StarCount only the stars beyond the rating read
 * from "lvl20Stars" at Start. Both values are saved to PlayerPrefs. The notcollected flag limits
 * that award to one per scene load, since Update keeps entering the same branch.
 */
using UnityEngine;

public class rateSuperMarket : MonoBehaviour {
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;
    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    /// <summary>
    /// Read once in Start and never refreshed, so every award below is measured against the rating
    /// stored when the scene began.
    /// </summary>
    private int lvl20stars;
    /// <summary>
    /// Cleared after the first award so later frames add no more stars.
    /// </summary>
    private bool notcollected;
    public static rateSuperMarket instance = null;
    // Use this for initialization
    void Start ()
    {
        instance = this;
        notcollected = true;
        lvl20stars = PlayerPrefs.GetInt("lvl20Stars");
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(SuperMarketSuccess.instance.bomb1sucess&&SupermarketManager.countdown>=awesomeRating)
        {
            awesomePanel.SetActive(true);

            if (rate19.lvl19)
            {
                PlayerPrefs.SetInt("19_3stars", 1);
                PlayerPrefs.SetInt("19_2stars", 0);
                PlayerPrefs.SetInt("19_1stars", 0);

                // Adds only the missing stars. For example, a stored rating of 1 gains 2 to reach
                // 3, and a stored 3 adds nothing.
                if (lvl20stars < 3 && notcollected == true)
                {

                    if (lvl20stars == 2)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl20Stars", 3);




                    }
                    if (lvl20stars == 1)
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl20Stars", 3);




                    }
                    if (lvl20stars == 0)
                    {
                        EventRewardsManager.StarCount += 3;
                        PlayerPrefs.SetInt("lvl20Stars", 3);

                    }
                    notcollected = false;
                }
                // Rewritten every frame while this branch holds, keeping the saved total in step
                // with the static counter.
                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
            
            }

        }
        if(SuperMarketSuccess.instance.bomb1sucess&&SupermarketManager.countdown>=welldoneRating&&SupermarketManager.countdown<awesomeRating)
        {
            welldonePanel.SetActive(true);

            if (rate19.lvl19)
            {
                
                // Reads the live stored rating, so a rating already saved as 3 keeps its
                // three-star flag.
                if (PlayerPrefs.GetInt("lvl20Stars") <= 2)
                {
                    PlayerPrefs.SetInt("19_3stars", 0);
                    PlayerPrefs.SetInt("19_2stars", 1);
                    PlayerPrefs.SetInt("19_1stars", 0);
                }
                // Any stored value other than 1 takes the else path; for example, 0 gains 2 stars
                // to reach 2.
                if (lvl20stars < 2 && notcollected==true)
                {

                    if (lvl20stars == 1)
                    {
                        EventRewardsManager.StarCount += 1;
                        PlayerPrefs.SetInt("lvl20Stars", 2);




                    }
                    else
                    {
                        EventRewardsManager.StarCount += 2;
                        PlayerPrefs.SetInt("lvl20Stars", 2);

                    }
                    notcollected = false;
                }
                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
            }
        }
        // This band has no lower bound, so zero and negative countdowns also land here.
        if(SuperMarketSuccess.instance.bomb1sucess&&SupermarketManager.countdown<welldoneRating)
        {
            nicePanel.SetActive(true);

            if (rate19.lvl19)
            {
                if (PlayerPrefs.GetInt("lvl20Stars") <= 1)
                {
                    PlayerPrefs.SetInt("19_3stars", 0);
                    PlayerPrefs.SetInt("19_2stars", 0);
                    PlayerPrefs.SetInt("19_1stars", 1);
                }
                if (lvl20stars < 1 && notcollected == true)
                {


                    EventRewardsManager.StarCount += 1;
                    PlayerPrefs.SetInt("lvl20Stars", 1);


                    notcollected = false;
                }
                PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
            }
        }
	}

    
}
