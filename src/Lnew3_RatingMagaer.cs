/*
 * Shows a rating panel and records stars once the level manager reports one bomb saved, choosing
 * the tier by comparing the remaining countdown with awesomeRating and welldoneRating. Stars are
 * awarded only as an upgrade over the best stored under Lnew3stars, so
 * EventRewardsManager.StarCount grows by the difference and is saved under StarCount. The
 * notcollected flag stops the award from repeating on every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew3_RatingMagaer : MonoBehaviour {

    [Header ("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;

    [Header ("Rating Panels")]
    public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;

    public static Lnew3_RatingMagaer instance = null;
	int Lnew3stars;
	bool notcollected;

	void Awake()
	{
		// Singleton set here so other scripts can reach this component; notcollected starts true
		// so the first qualifying frame can award.
		instance = this;
		notcollected = true;
	}

	void Update () {
		// Top tier: the countdown is at or above awesomeRating. It awards 3 minus the stored best;
		// for example a stored best of 1 adds 2 to StarCount and raises the best to 3.
		if (Lnew3_Manager.instance.bombsSafeCount == 1 && Lnew3_Manager.countdown >= awesomeRating ) {
			awesomePanel.SetActive (true);

			if (Lnew3_Rate.Lnew3) {
				Lnew3stars = PlayerPrefs.GetInt ("Lnew3stars");
				if (Lnew3stars < 3 && notcollected) {
					PlayerPrefs.SetInt ("Lnew3_3stars", 1);
					PlayerPrefs.SetInt ("Lnew3_2stars", 0);
					PlayerPrefs.SetInt ("Lnew3_1stars", 0);
					if (Lnew3stars == 2) {
						EventRewardsManager.StarCount += 1;
						PlayerPrefs.SetInt ("Lnew3stars", 3);
					}
					if (Lnew3stars == 1) {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("Lnew3stars", 3);
					}
					if (Lnew3stars == 0) {
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt ("Lnew3stars", 3);
					}
					notcollected = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
					StartCoroutine (Rest ());
				}
			}
		}

		// Middle tier covers welldoneRating up to, but not including, awesomeRating. A stored best
		// of 0 takes the else branch and adds 2.
		if (Lnew3_Manager.instance.bombsSafeCount == 1 && Lnew3_Manager.countdown >= welldoneRating && Lnew3_Manager.countdown < awesomeRating) {
			welldonePanel.SetActive (true);
			awesomePanel.SetActive (false);
			if (Lnew3_Rate.Lnew3) {
				Lnew3stars = PlayerPrefs.GetInt ("Lnew3stars");
				if (Lnew3stars < 2 && notcollected) {
					PlayerPrefs.SetInt ("Lnew3_3stars", 0);
					PlayerPrefs.SetInt ("Lnew3_2stars", 1);
					PlayerPrefs.SetInt ("Lnew3_1stars", 0);
					if (Lnew3stars == 1) {
						EventRewardsManager.StarCount += 1;
						PlayerPrefs.SetInt ("Lnew3stars", 2);
					}

					else {
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("Lnew3stars", 2);
					}
					notcollected = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
					StartCoroutine (Rest ());
				}
			}
		}

		// The lowest tier awards only when no stars were ever stored for this level.
		if (Lnew3_Manager.instance.bombsSafeCount == 1 && Lnew3_Manager.countdown < welldoneRating) {
			nicePanel.SetActive (true);
			if (Lnew3_Rate.Lnew3) {
				Lnew3stars = PlayerPrefs.GetInt ("Lnew3stars");
				if (Lnew3stars < 1 && notcollected) {
					PlayerPrefs.SetInt ("Lnew3_3stars", 0);
					PlayerPrefs.SetInt ("Lnew3_2stars", 0);
					PlayerPrefs.SetInt ("Lnew3_1stars", 1);
					EventRewardsManager.StarCount += 1;
					PlayerPrefs.SetInt ("Lnew3stars", 1);
					notcollected = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
					StartCoroutine (Rest ());
				}
			}
		}
	}

    /// <summary>
    /// Re-arms notcollected after 8 s of scaled time; by then the raised stored best already blocks
    /// a second award at the same tier.
    /// </summary>
    IEnumerator Rest(){
		yield return new WaitForSeconds(8f);
		notcollected = true;
	}
}
