/*
 * Shows the end-of-level star panel and records stars. Every frame, once both bombs are safe,
 * Update picks one rating band from the remaining countdown and activates its panel. When
 * rate9.lvl9 is set, it compares that band with the stars saved under "lvl10Stars", adds only the
 * difference to EventRewardsManager.StarCount and saves the total under "StarCount".
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class ratingManagerIce : MonoBehaviour {

	public static ratingManagerIce instance = null;
	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;
	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;
	private int lvl10stars;
	/// <summary>
	/// One flag per band, true until that band has paid out; Update keeps running while the success
	/// condition holds, so without them stars would be added every frame.
	/// </summary>
	private bool notcollected1, notcollected2, notcollected3;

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
		// Three-star band is a countdown at or above awesomeRating. With awesomeRating 20 and
		// welldoneRating 10, a countdown of 25 lands here, 15 in the next band and 5 in the last.
		if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && lvl10.countdown >= awesomeRating)
		{
			awesomePanel.SetActive(true);
			if (rate9.lvl9) {
				// GetInt returns 0 for a key never saved, so a first clear counts as zero earlier
				// stars.
				lvl10stars = PlayerPrefs.GetInt ("lvl10Stars");
				if (lvl10stars < 3 && notcollected3) {
					// Exactly one of these three keys is set to 1, recording which band was
					// awarded last.
					PlayerPrefs.SetInt ("9_3stars", 1);
					PlayerPrefs.SetInt ("9_2stars", 0);
					PlayerPrefs.SetInt ("9_1stars", 0);
					// Only the missing stars are added: a saved 1 gains 2, so the level holds 3
					// and StarCount rises by 2.
					if (lvl10stars == 2) {
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt ("lvl10Stars", 3);
					} 
					if (lvl10stars == 1) {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl10Stars", 3);
					} 
					if (lvl10stars == 0) {
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt ("lvl10Stars", 3);
					}
					notcollected3 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
		}
		if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && lvl10.countdown >= welldoneRating && lvl10.countdown < awesomeRating)
		{
			welldonePanel.SetActive (true);
			if (rate9.lvl9) {
				lvl10stars = PlayerPrefs.GetInt ("lvl10Stars");
				if (lvl10stars < 2 && notcollected2) {


					PlayerPrefs.SetInt ("9_3stars", 0);
					PlayerPrefs.SetInt ("9_2stars", 1);
					PlayerPrefs.SetInt ("9_1stars", 0);
					if (lvl10stars == 1) {
						EventRewardsManager.StarCount ++;
						PlayerPrefs.SetInt ("lvl10Stars", 2);
					} else {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl10Stars", 2);
					}

					notcollected2 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
		}
		if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && lvl10.countdown < welldoneRating)
		{
			nicePanel.SetActive (true);
			if (rate9.lvl9) {
				lvl10stars = PlayerPrefs.GetInt ("lvl10Stars");
				if (lvl10stars < 1 && notcollected1) {

					PlayerPrefs.SetInt ("9_3stars", 0);
					PlayerPrefs.SetInt ("9_2stars", 0);
					PlayerPrefs.SetInt ("9_1stars", 1);
					EventRewardsManager.StarCount ++;
					PlayerPrefs.SetInt ("lvl10Stars", 1);
					notcollected1 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
		}	
	}

}
