/*
 * Awards and saves this level's star rating once one bomb is counted safe. Each frame with
 * Lnew2_manager.instance.bombsSafeCount at 1, the remaining countdown picks one of three panels
 * using the awesome and welldone thresholds. The level's best star count, kept in the "Lnew2stars"
 * preference, is raised to the new tier. Only the difference from the saved best is added to
 * EventRewardsManager.StarCount, which is then saved.
 */
using UnityEngine;

public class Lnew2_RatingManager : MonoBehaviour {

	public static Lnew2_RatingManager instance = null;


	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;

	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;
	int Lnew2stars;
	/// <summary>
	/// One flag per tier, all set true in Awake; each is cleared after its tier pays out, so later
	/// frames of Update do not add stars again.
	/// </summary>
	private bool notcollected1;
	private bool notcollected2 ;
	private bool notcollected3;

	void Awake()
	{
		instance = this;

		notcollected1 = true; 
		notcollected2 = true; 
		notcollected3 = true;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if (Lnew2_manager.instance.bombsSafeCount == 1 && Lnew2_manager.countdown >= awesomeRating) 
		{
			awesomePanel.SetActive (true);

			// Rate
			if (Lnew2_Rate.Lnew2 == true) 
			{
				Lnew2stars = PlayerPrefs.GetInt ("Lnew2stars");
				// A saved best of 1 takes the Lnew2stars == 1 case, adds 2 to StarCount and saves
				// 3; a saved best of 3 skips the block.
				if (Lnew2stars < 3 && notcollected3) 
				{
					PlayerPrefs.SetInt ("Lnew2_3stars", 1);
					PlayerPrefs.SetInt ("Lnew2_2stars", 0);
					PlayerPrefs.SetInt ("Lnew2_1stars", 0);
					
					Debug.Log ("Got Three");
					if (Lnew2stars == 2) 
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt ("Lnew2stars", 3);
					}
					
					if (Lnew2stars == 1) 
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("Lnew2stars", 3);
					}
					
					if (Lnew2stars == 0) 
					{
						EventRewardsManager.StarCount += 3;
						PlayerPrefs.SetInt ("Lnew2stars", 3);
					}
					
					
					notcollected3 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
		}

		// The middle tier needs countdown at or above welldoneRating but below awesomeRating; a
		// saved best of 0 reaches the else branch and adds 2.
		if (Lnew2_manager.instance.bombsSafeCount == 1 && Lnew2_manager.countdown >= welldoneRating && Lnew2_manager.countdown < awesomeRating) 
		{
			welldonePanel.SetActive (true);
			awesomePanel.SetActive (false);

			// Rate
			if (Lnew2_Rate.Lnew2 == true) 
			{
				Lnew2stars = PlayerPrefs.GetInt ("Lnew2stars");
				if (Lnew2stars < 2 && notcollected2) 
				{
					PlayerPrefs.SetInt ("Lnew2_3stars", 0);
					PlayerPrefs.SetInt ("Lnew2_2stars", 1);
					PlayerPrefs.SetInt ("Lnew2_1stars", 0);
					
					if (Lnew2stars == 1) 
					{
						EventRewardsManager.StarCount++;
						PlayerPrefs.SetInt ("Lnew2stars", 2);
					} 
					else 
					{
						EventRewardsManager.StarCount += 2;
						PlayerPrefs.SetInt ("Lnew2stars", 2);
					}
					
					notcollected2 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
		}
		// Below welldoneRating only a first rating pays out: a saved best of 0 becomes 1 and adds
		// one star.
		if (Lnew2_manager.instance.bombsSafeCount == 1 && Lnew2_manager.countdown < welldoneRating) 
		{
			nicePanel.SetActive (true);

			// Rate
			if (Lnew2_Rate.Lnew2 == true) 
			{
				Lnew2stars = PlayerPrefs.GetInt ("Lnew2stars");
				if (Lnew2stars < 1 && notcollected1) 
				{
					PlayerPrefs.SetInt ("Lnew2_3stars", 0);
					PlayerPrefs.SetInt ("Lnew2_2stars", 0);
					PlayerPrefs.SetInt ("Lnew2_1stars", 1);
					
					EventRewardsManager.StarCount++;
					
					PlayerPrefs.SetInt ("Lnew2stars", 1);
					
					notcollected1 = false;
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}
		}
	}
}
