/*
 * Shows this level's rating panel and can record the result under two separate progress keys.
 * Every frame, once lvl9.twoBombsSafe is set, the countdown picks one band. That band's panel is
 * activated, and the band is credited to "lvl12Stars" when rate11.lvl11 is set and to "lvl17stars"
 * when rate16.lvl16 is set. Each credit adds only the stars beyond the saved value to
 * EventRewardsManager.StarCount and saves the total. Both credits share the notcollected flags,
 * which Awake resets.
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class ratingManagerLvl9 : MonoBehaviour {

	public static ratingManagerLvl9 instance = null;
	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;
	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;
	private int lvl12stars;
	/// <summary>
	/// These flags are shared by both reward blocks in each band.
	/// </summary>
	private bool notcollected1, notcollected2, notcollected3;
	/// <summary>
	/// Holds the value read from the "lvl17stars" key, which is spelled with a lower-case s.
	/// </summary>
	private int lvl17stars;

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
		// Countdown at or above awesomeRating; the three bands are disjoint, so at most one panel
		// is turned on per frame.
		if (lvl9.twoBombsSafe  && lvl9.countdown >= awesomeRating)
		{
			awesomePanel.SetActive(true);
			if (rate11.lvl11) {
				lvl12stars = PlayerPrefs.GetInt ("lvl12Stars");
				if (lvl12stars < 3 && notcollected3) {
					PlayerPrefs.SetInt ("11_3stars", 1);
					PlayerPrefs.SetInt ("11_2stars", 0);
					PlayerPrefs.SetInt ("11_1stars", 0);
					// A saved 2 adds one star, a saved 1 adds two, and a saved 0 adds three,
					// always ending at 3.
					if (lvl12stars == 2) {
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt ("lvl12Stars", 3);
					} 
					if (lvl12stars == 1) {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl12Stars", 3);
					} 
					if (lvl12stars == 0) {
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt ("lvl12Stars", 3);
					}
						notcollected3 = false;
						PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
			// Runs after the rate11 block in the same frame. If that block already cleared
			// notcollected3, this one is skipped and "lvl17stars" is left unchanged.
			if (rate16.lvl16) {
				lvl17stars = PlayerPrefs.GetInt ("lvl17stars");
				if (lvl17stars < 3 && notcollected3) {
					// The "16_*" keys mark the band for this second target, as the "11_*" keys do
					// for the first.
					PlayerPrefs.SetInt ("16_3stars", 1);
					PlayerPrefs.SetInt ("16_2stars", 0);
					PlayerPrefs.SetInt ("16_1stars", 0);
					if (lvl17stars == 2) {
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt ("lvl17stars", 3);
					} 
					if (lvl17stars == 1) {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl17stars", 3);
					} 
					if (lvl17stars == 0) {
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt ("lvl17stars", 3);
					}
						notcollected3 = false;
						PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
		}
		// Two-star band: from welldoneRating up to, but not including, awesomeRating.
		if (lvl9.twoBombsSafe  && lvl9.countdown >= welldoneRating && lvl9.countdown < awesomeRating)
		{
			welldonePanel.SetActive (true);
			if (rate11.lvl11) {
				lvl12stars = PlayerPrefs.GetInt ("lvl12Stars");
				if (lvl12stars < 2 && notcollected2) {


					PlayerPrefs.SetInt ("11_3stars", 0);
					PlayerPrefs.SetInt ("11_2stars", 1);
					PlayerPrefs.SetInt ("11_1stars", 0);
					if (lvl12stars == 1) {
						EventRewardsManager.StarCount ++;
						PlayerPrefs.SetInt ("lvl12Stars", 2);
					} else {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl12Stars", 2);
					}

					notcollected2 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
			if (rate16.lvl16) {
				lvl17stars = PlayerPrefs.GetInt ("lvl17stars");
				// Needs a saved value below 2. Because notcollected2 is shared, this block pays
				// only if the rate11 block did not pay in this band.
				if (lvl17stars < 2 && notcollected2) {


					PlayerPrefs.SetInt ("16_3stars", 0);
					PlayerPrefs.SetInt ("16_2stars", 1);
					PlayerPrefs.SetInt ("16_1stars", 0);
					if (lvl17stars == 1) {
						EventRewardsManager.StarCount ++;
						PlayerPrefs.SetInt ("lvl17stars", 2);
					} else {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl17stars", 2);
					}

					notcollected2 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
		}
		// One-star band: any countdown below welldoneRating.
		if (lvl9.twoBombsSafe && lvl9.countdown < welldoneRating) 
		{
			nicePanel.SetActive (true);
			if (rate11.lvl11) {
				lvl12stars = PlayerPrefs.GetInt ("lvl12Stars");
				if (lvl12stars < 1 && notcollected1) {

					PlayerPrefs.SetInt ("11_3stars", 0);
					PlayerPrefs.SetInt ("11_2stars", 0);
					PlayerPrefs.SetInt ("11_1stars", 1);
					EventRewardsManager.StarCount ++;
					PlayerPrefs.SetInt ("lvl12Stars", 1);
					notcollected1 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
			if (rate16.lvl16) {
				lvl17stars = PlayerPrefs.GetInt ("lvl17stars");
				// Pays one star only when nothing was saved under "lvl17stars" and the rate11
				// block has not already cleared notcollected1.
				if (lvl17stars < 1 && notcollected1) {

					PlayerPrefs.SetInt ("16_3stars", 0);
					PlayerPrefs.SetInt ("16_2stars", 0);
					PlayerPrefs.SetInt ("16_1stars", 1);
					EventRewardsManager.StarCount ++;
					PlayerPrefs.SetInt ("lvl17stars", 1);
					notcollected1 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
		}	
	}

}
