/*
 * Turns the time left on the level's countdown into a one-, two- or three-star result while
 * exactly one bomb is counted safe, showing the matching panel and saving progress. Each frame
 * Update reads bombsSafeCount and countdown from Lnew4_Manager. Stars are written only when
 * Lnew4_Rate.Lnew4 is set. The best result is kept in PlayerPrefs under "Lnew4stars", and
 * EventRewardsManager.StarCount grows by the gap between the new tier and that stored best before
 * being saved under "StarCount".
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Lnew4_RatingManager : MonoBehaviour
{

    /// <summary>
    /// Countdown thresholds: a countdown at or above awesomeRating gives three stars, from
    /// welldoneRating up to just below awesomeRating gives two, and below welldoneRating gives one.
    /// </summary>
    [Header("Rating values")]
    public int awesomeRating;
    public int welldoneRating;
    public int niceRating;

    [Header("Rating Panels")]
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    /// <summary>
    /// Stored best for this level, read again before each award check; it is 0 when the key was
    /// never written.
    /// </summary>
    int Lnew4stars;

    /// <summary>
    /// One guard per tier, so each tier's award runs at most once while this component lives, even
    /// though Update repeats every frame.
    /// </summary>
    bool notcollected1;
    bool notcollected2;
    bool notcollected3;




    void Awake()
    {
        instance = this;

        

        notcollected1 = true;
        notcollected2 = true;
        notcollected3 = true;
    }

    void Update()
    {


        // The count must be exactly one; with any other count, no panel or star logic runs.
        if (Lnew4_Manager.instance.bombsSafeCount == 1)
        {

            if (Lnew4_Manager.countdown >= awesomeRating)
            {
                awesomePanel.SetActive(true);

                if (Lnew4_Rate.Lnew4)
                {


                    Lnew4stars = PlayerPrefs.GetInt("Lnew4stars");
                    if (Lnew4stars < 3)
                    {
                        if (notcollected3)
                        {

                            PlayerPrefs.SetInt("Lnew4_3stars", 1);
                            PlayerPrefs.SetInt("Lnew4_2stars", 0);
                            PlayerPrefs.SetInt("Lnew4_1stars", 0);



                            // Only the missing stars are added: a stored best of 1 rising to 3
                            // adds 2 to StarCount, and a best of 0 adds 3.
                            if (Lnew4stars == 2) { EventRewardsManager.StarCount += 1; PlayerPrefs.SetInt("Lnew4stars", 3); }
                            if (Lnew4stars == 1) { EventRewardsManager.StarCount += 2; PlayerPrefs.SetInt("Lnew4stars", 3); }
                            if (Lnew4stars == 0) { EventRewardsManager.StarCount += 3; PlayerPrefs.SetInt("Lnew4stars", 3); }
                            notcollected3 = false;
                            PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                        }

                    }

                }
         
            }





            if (Lnew4_Manager.countdown >=welldoneRating &&  Lnew4_Manager.countdown < awesomeRating)
            {
                welldonePanel.SetActive(true);
                awesomePanel.SetActive(false);
               
                if (Lnew4_Rate.Lnew4)
                {


                    Lnew4stars = PlayerPrefs.GetInt("Lnew4stars");
                    // A stored best of 2 or 3 skips this award, so a worse run never lowers the
                    // saved result.
                    if (Lnew4stars < 2)
                    {
                        if (notcollected2)
                        {

                            PlayerPrefs.SetInt("Lnew4_3stars", 0);
                            PlayerPrefs.SetInt("Lnew4_2stars", 1);
                            PlayerPrefs.SetInt("Lnew4_1stars", 0);



                            // The else covers a stored best of 0 or below, so going from 0 to 2
                            // adds 2.
                            if (Lnew4stars == 1) { EventRewardsManager.StarCount += 1; PlayerPrefs.SetInt("Lnew4stars", 2); }
                            else { EventRewardsManager.StarCount += 2; PlayerPrefs.SetInt("Lnew4stars", 2); }
                            notcollected2 = false;
                            PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                        }

                    }
                }
              
            }



            if (Lnew4_Manager.countdown < welldoneRating)
            {
                nicePanel.SetActive(true);

                if (Lnew4_Rate.Lnew4)
                {


                    Lnew4stars = PlayerPrefs.GetInt("Lnew4stars");
                    if (Lnew4stars < 1)
                    {
                        if (notcollected1)
                        {

                            PlayerPrefs.SetInt("Lnew4_3stars", 0);
                            PlayerPrefs.SetInt("Lnew4_2stars", 0);
                            PlayerPrefs.SetInt("Lnew4_1stars", 1);

                            EventRewardsManager.StarCount += 1; PlayerPrefs.SetInt("Lnew4stars", 1);
                            notcollected1 = false;
                            PlayerPrefs.SetInt("StarCount", EventRewardsManager.StarCount);

                        }

                    }
                }
                
            }


        }


    }


    public static Lnew4_RatingManager instance = null;



}
