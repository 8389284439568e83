/*
 * Awards the level rating once bombsSafeCount is exactly 1, choosing a panel by the value of
 * Lnew6_Manager.countdown. At least awesomeRating gives three stars, at least welldoneRating gives
 * two, and less gives one. Stars are kept per level under Lnew6stars and only upgrades count: the
 * difference from the stored best is added to EventRewardsManager.StarCount and saved. Saving
 * happens only while Lnew6_Rate.Lnew6 is set.
 */
using UnityEngine;

public class Lnew6_RatingManager : MonoBehaviour
{

	[Header ("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;

	[Header ("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;

	public static Lnew6_RatingManager instance = null;

	private int Lnew6stars;
	private bool notcollected1;
	private bool notcollected2;
	private bool notcollected3;
	/// <summary>
	/// The notcollected flags let each rating add stars at most once per scene load, although
	/// Update checks every frame.
	/// </summary>
	void Awake ()
	{
		instance = this;
		
		notcollected1 = true;
		notcollected2 = true;
		notcollected3 = true;


	}
    // Update is called once per frame
    void Update()
    {
        // With awesomeRating 20 and welldoneRating 10, a countdown of 25 lands here, 15 in the
        // next branch and 5 in the last. These ranges only hold when awesomeRating is above
        // welldoneRating.
        if (Lnew6_Manager.instance.bombsSafeCount == 1 && Lnew6_Manager.countdown >= awesomeRating)
		{
			awesomePanel.SetActive(true);
			 if (Lnew6_Rate.Lnew6)
			 {
			 
			 Lnew6stars = PlayerPrefs.GetInt("Lnew6stars");
			 if (Lnew6stars < 3 && notcollected3)
			 {
			 	
		        	PlayerPrefs.SetInt ("Lnew6_3stars",1);
			        PlayerPrefs.SetInt ("Lnew6_2stars",0);
			        PlayerPrefs.SetInt ("Lnew6_1stars",0);
			        // Adds only the missing stars: a stored 2 adds 1, a 1 adds 2 and a 0 adds 3.
			        if (Lnew6stars == 2)
        				{
			        	EventRewardsManager.StarCount = EventRewardsManager.StarCount+1;
			        	PlayerPrefs.SetInt ("Lnew6stars",3);
        				}
        				if (Lnew6stars == 1)
        				{
        					EventRewardsManager.StarCount = EventRewardsManager.StarCount+2;
			        	PlayerPrefs.SetInt ("Lnew6stars",3);
        				}
        				if (Lnew6stars == 0)
        				{
        					EventRewardsManager.StarCount = EventRewardsManager.StarCount+3;
			        	PlayerPrefs.SetInt ("Lnew6stars",3);
        				}
        			notcollected3 = false;
        			PlayerPrefs.SetInt ("StarCount",EventRewardsManager.StarCount);
			 }
			 
			 }
		}
		
		
		if (Lnew6_Manager.instance.bombsSafeCount == 1 && Lnew6_Manager.countdown >= welldoneRating && Lnew6_Manager.countdown < awesomeRating)
		{
			welldonePanel.SetActive(true);
			awesomePanel.SetActive(false);
			 if (Lnew6_Rate.Lnew6)
			 {
			    Lnew6stars = PlayerPrefs.GetInt("Lnew6stars");
			    if (Lnew6stars < 2 && notcollected2)
			    {
			    	PlayerPrefs.SetInt ("Lnew6_3stars",0);
			        PlayerPrefs.SetInt ("Lnew6_2stars",1);
			        PlayerPrefs.SetInt ("Lnew6_1stars",0);
			        // Any stored value other than 1, including 0, adds 2 here.
			        if (Lnew6stars == 1)
        				{
        					EventRewardsManager.StarCount = EventRewardsManager.StarCount+1;
			        	PlayerPrefs.SetInt ("Lnew6stars",2);
        				}
        				else
        				{
        					EventRewardsManager.StarCount = EventRewardsManager.StarCount+2;
			        	PlayerPrefs.SetInt ("Lnew6stars",2);
        				}
 			       	notcollected2 = false;
 			       	PlayerPrefs.SetInt ("StarCount",EventRewardsManager.StarCount);
			    }
			 }	
		}

		
		if (Lnew6_Manager.instance.bombsSafeCount == 1 && Lnew6_Manager.countdown < welldoneRating)
		{
			nicePanel.SetActive(true);


				 if (Lnew6_Rate.Lnew6)
			 {

			    Lnew6stars = PlayerPrefs.GetInt("Lnew6stars");
			    // Only a level with no stars stored earns one here, adding exactly 1 to StarCount.
			    if (Lnew6stars < 1 && notcollected1)
			    {
			 		PlayerPrefs.SetInt ("Lnew6_3stars",0);
			        PlayerPrefs.SetInt ("Lnew6_2stars",0);
			        PlayerPrefs.SetInt ("Lnew6_1stars",1);
        				
        					EventRewardsManager.StarCount++;
			        	PlayerPrefs.SetInt ("Lnew6stars",1);
        			 	notcollected1 = false;
 			       	PlayerPrefs.SetInt ("StarCount",EventRewardsManager.StarCount);

			    }
			 }	
		}
		
		

	}
}
