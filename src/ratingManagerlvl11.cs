/*
 * Shows the star panel for the three-bomb level and pays out stars once. Each frame, when ThreeBM1
 * reports all three bombs safe, the countdown selects exactly one band and activates its panel. If
 * rate13.lvl13 is set, the saved "lvl14Stars" value limits the award to stars not yet earned, the
 * "13_*" keys mark the band, and the new StarCount is saved.
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class ratingManagerlvl11 : MonoBehaviour {

	public static ratingManagerlvl11 instance = null;
	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;
	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;
	private int lvl14stars;
	/// <summary>
	/// Cleared once a band has awarded, so repeated frames in this scene add nothing more.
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
		// Requires all three bombs safe; any other count shows no panel.
		if (ThreeBM1.instance.bombsSafeCount == 3 && ThreeBM1.countdown >= awesomeRating)
		{
			awesomePanel.SetActive(true);
			if (rate13.lvl13) {
				lvl14stars = PlayerPrefs.GetInt ("lvl14Stars");
				// A saved value of 3 already matches this band, so nothing is added.
				if (lvl14stars < 3 && notcollected3) {
					PlayerPrefs.SetInt ("13_3stars", 1);
					PlayerPrefs.SetInt ("13_2stars", 0);
					PlayerPrefs.SetInt ("13_1stars", 0);
					if (lvl14stars == 2) {
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt ("lvl14Stars", 3);
					} 
					if (lvl14stars == 1) {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl14Stars", 3);
					} 
					if (lvl14stars == 0) {
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt ("lvl14Stars", 3);
					}
						notcollected3 = false;
						PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
		}
		if (ThreeBM1.instance.bombsSafeCount == 3 && ThreeBM1.countdown >= welldoneRating  && ThreeBM1.countdown < awesomeRating)
		{
			welldonePanel.SetActive (true);
			if (rate13.lvl13) {
				lvl14stars = PlayerPrefs.GetInt ("lvl14Stars");
				// Reached only with a saved 0 or 1. The else branch covers a saved 0 and pays 2.
				if (lvl14stars < 2 && notcollected2) {


					PlayerPrefs.SetInt ("13_3stars", 0);
					PlayerPrefs.SetInt ("13_2stars", 1);
					PlayerPrefs.SetInt ("13_1stars", 0);
					if (lvl14stars == 1) {
						EventRewardsManager.StarCount ++;
						PlayerPrefs.SetInt ("lvl14Stars", 2);
					} else {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("lvl14Stars", 2);
					}

					notcollected2 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

				}
			}
		}
		// Any countdown below welldoneRating, including zero, gives one star, but only when no
		// stars were saved before.
		if (ThreeBM1.instance.bombsSafeCount == 3 && ThreeBM1.countdown < welldoneRating) 
		{
			nicePanel.SetActive (true);
			if (rate13.lvl13) {
				lvl14stars = PlayerPrefs.GetInt ("lvl14Stars");
				if (lvl14stars < 1 && notcollected1) {

					PlayerPrefs.SetInt ("13_3stars", 0);
					PlayerPrefs.SetInt ("13_2stars", 0);
					PlayerPrefs.SetInt ("13_1stars", 1);
					EventRewardsManager.StarCount ++;
					PlayerPrefs.SetInt ("lvl14Stars", 1);
					notcollected1 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
		}	
	}

}
