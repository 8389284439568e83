/*
 * Each frame after bomb1 is delivered, picks a panel by comparing PoolManager.countdown against
 * two thresholds: at least awesomeRating shows awesomePanel, at least welldoneRating but below
 * awesomeRating shows welldonePanel, and anything lower shows nicePanel. For example, with
 * thresholds 20 and 10, a countdown of 14 shows welldonePanel. When rate18.lvl18 is set, a better
 * result raises the stored "lvl19Stars" value and adds only the difference to
 * EventRewardsManager.StarCount, then saves it. The notcollected flag blocks repeat awards until
 * Rest re-arms it.
 */
using System.Collections;
using UnityEngine;

public class ModernHouseRating : MonoBehaviour
{
	public static ModernHouseRating instance;

	[Header("Rating values")]
	public int awesomeRating;

	public int welldoneRating;

	public int niceRating;

	[Header("Rating Panels")]
	public GameObject awesomePanel;

	public GameObject welldonePanel;

	public GameObject nicePanel;

	private int lvl19stars;

	private bool notcollected;

	private void Start()
	{
		ModernHouseRating.instance = this;
		this.notcollected = true;
	}

	private void Update()
	{
		if (ModernHouseSuccess.instance.bomb1sucess && PoolManager.countdown >= this.awesomeRating)
		{
			this.awesomePanel.SetActive(true);
			if (rate18.lvl18)
			{
				// For example, a stored 1 gives StarCount += 2 and stores 3. A stored 3 or more
				// skips the award.
				this.lvl19stars = PlayerPrefs.GetInt("lvl19Stars");
				if (this.lvl19stars < 3 && this.notcollected)
				{
					PlayerPrefs.SetInt("18_3stars", 1);
					PlayerPrefs.SetInt("18_2stars", 0);
					PlayerPrefs.SetInt("18_1stars", 0);
					if (this.lvl19stars == 2)
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt("lvl19Stars", 3);
					}
					if (this.lvl19stars == 1)
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt("lvl19Stars", 3);
					}
					if (this.lvl19stars == 0)
					{
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt("lvl19Stars", 3);
					}
					this.notcollected = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
					base.StartCoroutine(this.Rest());
				}
			}
		}
		if (ModernHouseSuccess.instance.bomb1sucess && PoolManager.countdown >= this.welldoneRating && PoolManager.countdown < this.awesomeRating)
		{
			this.welldonePanel.SetActive(true);
			if (rate18.lvl18)
			{
				this.lvl19stars = PlayerPrefs.GetInt("lvl19Stars");
				// The else branch covers a stored 0 or less, which earns the full 2 stars.
				if (this.lvl19stars < 2 && this.notcollected)
				{
					PlayerPrefs.SetInt("18_3stars", 0);
					PlayerPrefs.SetInt("18_2stars", 1);
					PlayerPrefs.SetInt("18_1stars", 0);
					if (this.lvl19stars == 1)
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt("lvl19Stars", 2);
					}
					else
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt("lvl19Stars", 2);
					}
					this.notcollected = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
					base.StartCoroutine(this.Rest());
				}
			}
		}
		if (ModernHouseSuccess.instance.bomb1sucess && PoolManager.countdown < this.welldoneRating)
		{
			this.nicePanel.SetActive(true);
			if (rate18.lvl18)
			{
				this.lvl19stars = PlayerPrefs.GetInt("lvl19Stars");
				if (this.lvl19stars < 1 && this.notcollected)
				{
					PlayerPrefs.SetInt("18_3stars", 0);
					PlayerPrefs.SetInt("18_2stars", 0);
					PlayerPrefs.SetInt("18_1stars", 1);
					EventRewardsManager.StarCount++;
					PlayerPrefs.SetInt("lvl19Stars", 1);
					this.notcollected = false;
					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
					base.StartCoroutine(this.Rest());
				}
			}
		}
	}

	/// <summary>
	/// The stored stars now equal this rank, so re-arming doesn't award again at the same rank.
	/// </summary>
	private IEnumerator Rest()
	{
		yield return new WaitForSeconds(8f);
		this.notcollected = true;
		yield break;
	}
}
