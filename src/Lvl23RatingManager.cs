using UnityEngine;
using GameAnalyticsSDK;

public class Lvl23RatingManager : MonoBehaviour 
{
	// Create a variable setup for a INSTANCE 
	public static Lvl23RatingManager instance = null;

	//create public variable for rating value 3 stars, 2 stars, 1 star
	[Header ("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;


	//create public variable to link with rating windows panel
	[Header ("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;

	//create private variable for store PlayerPrefs
	private int lvl24stars;

	//create private bool varible (notcollected is boolean variable)
	private bool notcollected1;
	private bool notcollected2;
	private bool notcollected3;


	// Non Monobehavior methods 
	void Awake()
	{
		instance = this;

		// INSTANTIATE THE BOOLEAN VARIABLES
		notcollected1 = true;
		notcollected2 = true;
		notcollected3 = true;
	}


	// Non MonoBehaviour methods
	void Update()
	{
		//if both bombs are disarm successfully and the countdown value greater or equal to awesomeRating, then award 3 stars player
		if (Level23Manager.twoBombsSafe && Level23Manager.countdown >= awesomeRating) 
		{
			//awesome panel will be show
			awesomePanel.SetActive (true);

			//if lvl 23 is being rated then execute the below code
			if (RateLvl23.lvl23)
			{
				//lvl24 value from level24stars set to lvl24stars 
				lvl24stars = PlayerPrefs.GetInt ("lvl24Stars");


				//lvl24stars if less than 3 
				//bool condition is okay 
				if (lvl24stars <3 && notcollected3) 
				{
					// starcount increase up to 3
					PlayerPrefs.SetInt ("24_3stars",1) ;
					PlayerPrefs.SetInt ("24_2stars", 0);
					PlayerPrefs.SetInt ("24_1stars", 0);

					if (lvl24stars == 2) 
					{
						EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
						PlayerPrefs.SetInt ("lvl24Stars", 3);
	
					}

					if (lvl24stars == 1) 
					{
						EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
						PlayerPrefs.SetInt ("lvl24Stars", 3);

					}

					if (lvl24stars == 0) 
					{
						EventRewardsManager.StarCount = EventRewardsManager.StarCount + 3;
						PlayerPrefs.SetInt ("lvl24Stars", 3);

					}
					notcollected3 = false;
					//save the star count into the Player Prefs
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}	
		}



		//if both bombs are disarm successfully and the countdown value between welldoneRating and awesomeRating, then award 2 stars player
		if ( Level23Manager.twoBombsSafe && Level23Manager.countdown >= welldoneRating && Level23Manager.countdown < awesomeRating ) 
		{
			//welldone panel will be show
			welldonePanel.SetActive (true);

			//if lvl 23 is being rated then execute the below code
			if (RateLvl23.lvl23) 
			{
				//lvl24 value from level24stars set to lvl24stars 
				lvl24stars = PlayerPrefs.GetInt ("lvl24Stars");

				//lvl24stars if less than 2 
				//bool condition is okay 
				if (lvl24stars <2 && notcollected2)
				{
					// starcount increase up to 2
					PlayerPrefs.SetInt ("24_3stars",0) ;
					PlayerPrefs.SetInt ("24_2stars", 1);
					PlayerPrefs.SetInt ("24_1stars", 0);

					if (lvl24stars == 1)
					{
						EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
						PlayerPrefs.SetInt ("lvl24Stars", 2);

					}
					else
					{
						EventRewardsManager.StarCount = EventRewardsManager.StarCount + 2;
						PlayerPrefs.SetInt ("lvl24Stars", 2);
					}
					notcollected2 = false;
					//save the star count into the Player Prefs
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
			}	
		}


		//if both bombs are disarm successfully and the countdown value less than welldoneRating, then award 1 star player
		if ( Level23Manager.twoBombsSafe && Level23Manager.countdown < welldoneRating  ) 
		{

			//nice panel will be show
			nicePanel.SetActive (true);

			//if level 23 is being rated then execute the below code
			if (RateLvl23.lvl23) {

				//lvl24 value from level24stars set to lvl24stars 
				lvl24stars = PlayerPrefs.GetInt ("lvl24Stars");

				//lvl24stars if less than 1 
				//bool condition is okay 
				if (lvl24stars <1 && notcollected1) {
					// starcount increase by 1
					PlayerPrefs.SetInt ("24_3stars",0) ;
					PlayerPrefs.SetInt ("24_2stars", 0);
					PlayerPrefs.SetInt ("24_1stars", 1);

					EventRewardsManager.StarCount = EventRewardsManager.StarCount + 1;
					PlayerPrefs.SetInt ("lvl24Stars", 1);
					notcollected1 = false;
					//save the star count into the Player Prefs
					PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);
				}
				}
		}

	}
}
