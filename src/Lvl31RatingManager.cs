/*
 * Shows the level 31 result panel and records stars once one bomb is safe. Every frame it sorts
 * the remaining countdown into three bands using awesomeRating and welldoneRating, and shows that
 * band's panel. When RateLvl31 marks level 31 as active, it raises the level's saved stars only if
 * the new tier beats the stored one. It adds the difference to the global StarCount and saves it.
 */
using UnityEngine;

public class Lvl31RatingManager : MonoBehaviour
{
	public static Lvl31RatingManager instance = null;

	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;

	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;

	int lvl31stars;

	/// <summary>
	/// One guard per tier, so each tier's reward is granted at most once while this object exists,
	/// even though Update matches the same band every frame.
	/// </summary>
	bool notcollected1;
	bool notcollected2;
	bool notcollected3;

	private void Awake()
	{
		instance = this;
		notcollected1 = true;
		notcollected2 = true;
		notcollected3 = true;
	}
	// Update is called once per frame
	void Update()
	{
	//  First BOMB


		if (Lvl31Manager.instance.bombsSafeCount == 1 && Lvl31Manager.countdown >= awesomeRating)
		{
			awesomePanel.SetActive(true);




			if (RateLvl31.lvl31)
			{
				lvl31stars = PlayerPrefs.GetInt("lvl31Stars");
				// Only the gap is awarded: with 1 star saved, reaching this tier adds 2 to
				// StarCount and stores 3.
				if (lvl31stars < 3 && notcollected3)
				{
					PlayerPrefs.SetInt("31_3stars", 1);
					PlayerPrefs.SetInt("31_2stars", 0);
					PlayerPrefs.SetInt("31_1stars", 0);
					if (lvl31stars == 2)
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt("lvl31Stars", 3);
					}
					if (lvl31stars == 1)
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt("lvl31Stars", 3);
					}
					if (lvl31stars == 0)
					{
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt("lvl31Stars", 3);
					}
					notcollected3 = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

				}
			}


		}
		// The bands assume welldoneRating is below awesomeRating. With 30 and 20, a countdown of
		// 25 lands here, 30 or more is awesome, and anything under 20 is nice.
		if (Lvl31Manager.instance.bombsSafeCount == 1 && Lvl31Manager.countdown >= welldoneRating && Lvl31Manager.countdown < awesomeRating)
		{
			welldonePanel.SetActive(true);
			awesomePanel.SetActive(false);
			if (RateLvl31.lvl31)
			{
				lvl31stars = PlayerPrefs.GetInt("lvl31Stars");
				if (lvl31stars < 2 && notcollected2)
				{
					PlayerPrefs.SetInt("31_3stars", 0);
					PlayerPrefs.SetInt("31_2stars", 1);
					PlayerPrefs.SetInt("31_1stars", 0);
					if (lvl31stars == 1)
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt("lvl31Stars", 2);
					}
					else
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt("lvl31Stars", 2);
					}

					notcollected2 = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

				}
			}
		}

		if (Lvl31Manager.instance.bombsSafeCount == 1 && Lvl31Manager.countdown < welldoneRating)
		{
			nicePanel.SetActive(true);





			if (RateLvl31.lvl31)
			{
				lvl31stars = PlayerPrefs.GetInt("lvl31Stars");
				if (lvl31stars < 1 && notcollected1)
				{
					PlayerPrefs.SetInt("31_3stars", 0);
					PlayerPrefs.SetInt("31_2stars", 0);
					PlayerPrefs.SetInt("31_1stars", 1);
					EventRewardsManager.StarCount++;
					PlayerPrefs.SetInt("lvl31Stars", 1);
					notcollected1 = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

				}
			}
		}




	}



}
