/*
 * Once the level manager reports one safe bomb, compares the remaining countdown with the three
 * thresholds each frame and shows the matching panel. While this level is active, it raises the
 * saved star record under "Lnew5stars" and adds only the difference to
 * EventRewardsManager.StarCount.
 */
using UnityEngine;

public class Lnew5_RatingManager : MonoBehaviour
{
	public static Lnew5_RatingManager instance = null;

	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;

	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;

	int Lnew5stars;

	/// <summary>
	/// Each tier awards at most once per scene load, because Update runs every frame while the win
	/// state holds.
	/// </summary>
	bool notcollected1;
	bool notcollected2;
	bool notcollected3;

	void Awake()
	{
		instance = this;
		notcollected1 = true;
		notcollected2 = true;
		notcollected3 = true;
	}


	// Update is called once per frame
	void Update()
	{
		if (Lnew5_Manager.instance.bombsSafeCount == 1)
		{
			// For example, with a saved record of 1 star, a countdown at or above awesomeRating
			// adds 2 stars and saves a record of 3. A record already at 3 adds nothing.
			if (Lnew5_Manager.countdown >= awesomeRating)
			{
				awesomePanel.SetActive(true);
				if (Lnew5_Rate.Lnew5)
				{
					Lnew5stars = PlayerPrefs.GetInt("Lnew5stars");

					if (Lnew5stars < 3 && notcollected3)
					{
						PlayerPrefs.SetInt("Lnew5_3stars", 1);
						PlayerPrefs.SetInt("Lnew5_2stars", 0);
						PlayerPrefs.SetInt("Lnew5_1stars", 0);

						if (Lnew5stars == 2)
						{
							EventRewardsManager.StarCount += 1;
							PlayerPrefs.SetInt("Lnew5stars", 3);
						}
						if (Lnew5stars == 1)
						{
							EventRewardsManager.StarCount += 2;
							PlayerPrefs.SetInt("Lnew5stars", 3);
						}
						if (Lnew5stars == 0)
						{
							EventRewardsManager.StarCount += 3;
							PlayerPrefs.SetInt("Lnew5stars", 3);
						}
						notcollected3 = false;
						PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
					}
				}
			}
			// The else branch covers a saved record of 0, which adds 2 stars.
			if (Lnew5_Manager.countdown >= welldoneRating && Lnew5_Manager.countdown < awesomeRating)
			{

				welldonePanel.SetActive(true);
				awesomePanel.SetActive(false);
				if (Lnew5_Rate.Lnew5)
				{
					Lnew5stars = PlayerPrefs.GetInt("Lnew5stars");

					if (Lnew5stars < 2 && notcollected2)
					{
						PlayerPrefs.SetInt("Lnew5_3stars", 0);
						PlayerPrefs.SetInt("Lnew5_2stars", 1);
						PlayerPrefs.SetInt("Lnew5_1stars", 0);
						if (Lnew5stars == 1)
						{
							EventRewardsManager.StarCount += 1;
							PlayerPrefs.SetInt("Lnew5stars", 2);
						}
						else
						{
							EventRewardsManager.StarCount += 2;
							PlayerPrefs.SetInt("Lnew5stars", 2);
						}
						notcollected2 = false;
						PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
					}
				}
			}
			if (Lnew5_Manager.instance.bombsSafeCount == 1)
			{
				// Awards a star only when no stars are saved for this level, so a lower result
				// never lowers the record.
				if (Lnew5_Manager.countdown < welldoneRating)
				{
					nicePanel.SetActive(true);
					if (Lnew5_Rate.Lnew5)
					{
						Lnew5stars = PlayerPrefs.GetInt("Lnew5stars");

						if (Lnew5stars < 1 && notcollected1)
						{
							PlayerPrefs.SetInt("Lnew5_3stars", 0);
							PlayerPrefs.SetInt("Lnew5_2stars", 0);
							PlayerPrefs.SetInt("Lnew5_1stars", 1);
							EventRewardsManager.StarCount += 1;
							PlayerPrefs.SetInt("Lnew5stars", 1);
							notcollected1 = false;
							PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
						}
					}
				}
			}
		}
	}
}
