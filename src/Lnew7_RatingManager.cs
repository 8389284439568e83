/*
 * Each frame, once Lnew7_Manager.instance.bombsSafeCount equals 1, chooses a rating panel from the
 * time left in Lnew7_Manager.countdown. Countdown ≥ awesomeRating gives 3 stars, welldoneRating up
 * to awesomeRating gives 2, and below welldoneRating gives 1; this assumes awesomeRating is above
 * welldoneRating. Stars are written to "Lnew7stars" only when better than the stored value, and
 * only the difference goes to EventRewardsManager.StarCount. For example, stored 1 and an awesome
 * result adds 2, storing 3 and saving "StarCount".
 */
using UnityEngine;
using GameAnalyticsSDK;

public class Lnew7_RatingManager : MonoBehaviour
{
	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;
	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;
	int Lnew7stars;
	/// <summary>
	/// One guard per tier, so a tier's reward is granted at most once while this object lives even
	/// though Update keeps re-checking.
	/// </summary>
	bool notcollected1,notcollected2,notcollected3;
    public static Lnew7_RatingManager instance = null;

	private void Awake()
	{
		// Whichever instance wakes last becomes the shared instance; all three tiers start as not
		// yet collected.
		instance = this;
        notcollected1 = notcollected2 = notcollected3 = true;
	}
	private void Update()
	{
	 
		if (Lnew7_Manager.instance.bombsSafeCount == 1 && Lnew7_Manager.countdown >= awesomeRating) 
		{
			awesomePanel.SetActive(true);
			if (Lnew7_Rate.Lnew7)
			{
				Lnew7stars = PlayerPrefs.GetInt("Lnew7stars");
				// A lower or equal stored result can't be overwritten; stored 3 skips the reward
				// but still shows the panel.
				if (Lnew7stars < 3 && notcollected3)
				{
					PlayerPrefs.SetInt("Lnew7_3stars", 1);
					PlayerPrefs.SetInt("Lnew7_2stars", 0);
					PlayerPrefs.SetInt("Lnew7_1stars", 0);
                    if (Lnew7stars == 2){
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt("Lnew7stars", 3);
					}
					if (Lnew7stars == 1)
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt("Lnew7stars", 3);
					}
					if (Lnew7stars == 0)
					{
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt("Lnew7stars", 3);
					}

					notcollected3 = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
				}
			}
		}
		if (Lnew7_Manager.instance.bombsSafeCount == 1 && Lnew7_Manager.countdown >= welldoneRating && Lnew7_Manager.countdown < awesomeRating) 
		{
			welldonePanel.SetActive(true);
			awesomePanel.SetActive(false);
			if (Lnew7_Rate.Lnew7)
			{
				Lnew7stars = PlayerPrefs.GetInt("Lnew7stars");
				if (Lnew7stars < 2 && notcollected2)
				{
					PlayerPrefs.SetInt("Lnew7_3stars", 0);
					PlayerPrefs.SetInt("Lnew7_2stars", 1);
					PlayerPrefs.SetInt("Lnew7_1stars", 0);
					if (Lnew7stars == 1)
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt("Lnew7stars", 2);
					}
					else
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt("Lnew7stars", 2);
					}

					notcollected2 = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
				}
			}
		}
		// Only stored 0 earns a reward here, always exactly one star.
		if (Lnew7_Manager.instance.bombsSafeCount == 1 && Lnew7_Manager.countdown < welldoneRating)
		{
			nicePanel.SetActive(true);
			if (Lnew7_Rate.Lnew7)
			{
				Lnew7stars = PlayerPrefs.GetInt("Lnew7stars");
				if (Lnew7stars < 1 && notcollected1)
				{
					PlayerPrefs.SetInt("Lnew7_3stars", 0);
					PlayerPrefs.SetInt("Lnew7_2stars", 0);
					PlayerPrefs.SetInt("Lnew7_1stars", 1);
					EventRewardsManager.StarCount++;
					PlayerPrefs.SetInt("Lnew7stars", 1);

					notcollected1 = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
				}
			}
		}
    }
}
