/*
 * Awards level-five stars once the bomb is marked safe. Each frame it picks a rating panel from
 * the remaining countdown. When RateL5.lvl5 is set, it raises the stored best star count and adds
 * only the newly earned stars to EventRewardsManager.StarCount, saving both to PlayerPrefs. The
 * notcollected flags stop the every-frame Update from paying out the same tier twice in one scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class L5RatingManager : MonoBehaviour
{
     public static L5RatingManager instance = null;

	
	[Header("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;

	[Header("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;


/// <summary>
/// Best star count read back from PlayerPrefs, where a missing key reads as 0.
/// </summary>
int Newlvl5stars;
bool notcollected1;
bool notcollected2;
bool notcollected3;
void Start()
{
	instance = this;

	notcollected1 = true;
 notcollected2 = true;
 notcollected3 = true;

	}

    void Update()
    {
    	// With awesomeRating above welldoneRating, the three checks split countdown into three
    	// bands: at or above awesomeRating, between the two values, and below welldoneRating.
    	if(L5Success.instance.bomb1sucess  == true && L5Manager.countdown >= awesomeRating)
    	{
    		
    		awesomePanel.SetActive(true);

    		if(RateL5.lvl5)
    			{
    Newlvl5stars =PlayerPrefs.GetInt("Newlvl5stars");

    	if (Newlvl5stars < 3 && notcollected3){
    		
    		
    		PlayerPrefs.SetInt("New5_3stars", 1);
    			
     		PlayerPrefs.SetInt("New5_2stars", 0);
 			PlayerPrefs.SetInt("New5_1stars", 0);


   					// Only the gap up to three stars is added: a stored 1 gives +2 and a stored 2
   					// gives +1.
   					if(Newlvl5stars == 2)
   						{
   					EventRewardsManager.StarCount+=1;
    				PlayerPrefs.SetInt("Newlvl5stars", 3);
   				}
   				
   				if(Newlvl5stars == 1)
   				{	
   					EventRewardsManager.StarCount+=2;
    				PlayerPrefs.SetInt("Newlvl5stars", 3);
   				}

   				if(Newlvl5stars == 0)
   				{	
   					EventRewardsManager.StarCount+=3;
    				PlayerPrefs.SetInt("Newlvl5stars", 3);
   				}
   				
   					notcollected3 = false;
   					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
   	
   			}


    		}
    	}
    	if(L5Success.instance.bomb1sucess  == true && L5Manager.countdown >= welldoneRating && L5Manager.countdown < awesomeRating )
    	{
    		
    		welldonePanel.SetActive(true);
    			if(RateL5.lvl5)
    			{
 Newlvl5stars =PlayerPrefs.GetInt("Newlvl5stars");

    	if (Newlvl5stars < 2 && notcollected2){
    		
    		
    		PlayerPrefs.SetInt("New5_3stars", 0);
    			
     		PlayerPrefs.SetInt("New5_2stars", 1);
 			PlayerPrefs.SetInt("New5_1stars", 0);


   					if(Newlvl5stars == 1)
   						{
   					EventRewardsManager.StarCount+=1;
    				PlayerPrefs.SetInt("Newlvl5stars", 2);
   				}
   				
   	
   				else
   				{	
   					// Reached when the stored count is below 2 but not 1, so a first clear at this
   					// tier adds both stars at once.
   					EventRewardsManager.StarCount+=2;
    				PlayerPrefs.SetInt("Newlvl5stars", 2);
   				}
   	
   					notcollected2 = false;
   					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
   			}


    		}

    	}
    	if(L5Success.instance.bomb1sucess  == true && L5Manager.countdown < welldoneRating )
    	{	
    		
    		nicePanel.SetActive(true);
    			if(RateL5.lvl5)
    			{
    Newlvl5stars =PlayerPrefs.GetInt("Newlvl5stars");

    	// The lowest tier pays out only on a first clear, taking the stored count from 0 to 1.
    	if (Newlvl5stars < 1 && notcollected1){
    		
    		
    		PlayerPrefs.SetInt("New5_3stars", 0);
    			
     		PlayerPrefs.SetInt("New5_2stars", 0);
 			PlayerPrefs.SetInt("New5_1stars", 1);
 			EventRewardsManager.StarCount+=1;
    				PlayerPrefs.SetInt("Newlvl5stars", 1);
   					
   					notcollected1 = false;
   					PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);
   			}
   			
    		}
    	}
    }

}
