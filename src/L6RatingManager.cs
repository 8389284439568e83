using UnityEngine;
using UnityEngine.SceneManagement;

public class L6RatingManager : MonoBehaviour {
	public static L6RatingManager instance = null;
	[Header ("Rating values")]
	public int awesomeRating;
	public int welldoneRating;
	public int niceRating;
	[Header ("Rating Panels")]
	public GameObject awesomePanel;
	public GameObject welldonePanel;
	public GameObject nicePanel;
	private int Newlvl7stars; //the amount of stars you have to know how much to add
	private bool notcollected1;
	private bool notcollected2;
	private bool notcollected3;

	void Start () {
				instance = this;
				notcollected1=true;
				notcollected2=true;
				notcollected3=true;
		}
		
		// Update is called once per frame
		void Update () {
				if (L6success.instance.bomb1sucess && L6Manager.countdown>=(awesomeRating)) { //if  bomb is safe && remaining time is good then give achievement
					//awesome =3 =
					awesomePanel.SetActive(true);
					if (RateL6.lvl6) {
						Newlvl7stars = PlayerPrefs.GetInt("Newlvl7stars");

					if (Newlvl7stars < 3 && notcollected3) { //if you dont have 3 stars AND you are not yet collected AND tehre are less than 3 stars
						PlayerPrefs.SetInt("New7_3stars", 1);//counts the lvel3stars=1
						PlayerPrefs.SetInt("New7_2stars", 0);
						PlayerPrefs.SetInt("New7_1stars", 0);

						if (Newlvl7stars == 2) {
							EventRewardsManager.StarCount++;
							PlayerPrefs.SetInt("Newlvl7stars", 3);
						}
						if (Newlvl7stars == 1) {
							EventRewardsManager.StarCount += 2;
							PlayerPrefs.SetInt("Newlvl7stars", 3);
						}

						if (Newlvl7stars == 0) {
							EventRewardsManager.StarCount += 3;
							PlayerPrefs.SetInt("Newlvl7stars", 3);
						}

						notcollected3 = false;
						PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

					}
				}
		    }
				if (L6success.instance.bomb1sucess && L6Manager.countdown>=(welldoneRating) && L6Manager.countdown<(awesomeRating)){ //if  bomb1 is safe && remaining tiem is average to well
						welldonePanel.SetActive(true);
					if (RateL6.lvl6) {
						Newlvl7stars = PlayerPrefs.GetInt("Newlvl7stars");

					if (Newlvl7stars < 2 && notcollected2) { //if you don`t have 2 stars AND not collected AND dont have above 2 stars
						PlayerPrefs.SetInt("New7_3stars", 0);//counts the lvel3stars=0
						PlayerPrefs.SetInt("New7_2stars", 1);
						PlayerPrefs.SetInt("New7_1stars", 0);

						if (Newlvl7stars == 1) { 
							EventRewardsManager.StarCount++;
							PlayerPrefs.SetInt("Newlvl7stars", 2);
						} else {
							EventRewardsManager.StarCount += 2;
							PlayerPrefs.SetInt("Newlvl7stars", 2);
						}
						notcollected2 = false;
						PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

					}
				}
		    }

		if (L6success.instance.bomb1sucess && L6Manager.countdown<(welldoneRating)){ //if bomb1 is safe and remaining tiem is below good
			nicePanel.SetActive(true);
					if (RateL6.lvl6) {
						Newlvl7stars = PlayerPrefs.GetInt ("Newlvl7stars");

						if (Newlvl7stars < 1 && notcollected1) { //if you dont have 1 star and not collected and dont have above or equal to 1 star
							PlayerPrefs.SetInt ("New7_3stars", 0);//counts the lvel3stars=0
							PlayerPrefs.SetInt ("New7_2stars", 0);
							PlayerPrefs.SetInt ("New7_1stars", 1);
							EventRewardsManager.StarCount++;
							PlayerPrefs.SetInt ("Newlvl7stars", 1);
							notcollected1 = false;
							PlayerPrefs.SetInt ("StarCount", EventRewardsManager.StarCount);

						}
					}
				}
		}
}
