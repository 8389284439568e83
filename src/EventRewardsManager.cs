/*
 * Runs a rewards panel with two kinds of claim buttons: three that unlock from the saved star
 * count and four that unlock as dates from InternetTimeManager pass. Start loads StarCount and
 * starts a coroutine that waits for the time fetch and then enables the date buttons. Every frame,
 * Update refreshes the star labels, turns on star buttons that have reached their threshold, and
 * shows each reward's claimed state from its PlayerPrefs flag. Each Reward method stores its
 * ReceivedReward flag and grants currency or an unlock. The panel methods switch which of the main
 * menu, events panel and reward popup is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using UnityEngine.SocialPlatforms;

public class EventRewardsManager : MonoBehaviour
{
    public GameObject MM;
    public GameObject EventsPanel;
    /// <summary>
    /// Static, so Update shows whatever value it holds in that frame; Start loads it from the
    /// StarCount key, which reads 0 if it was never saved.
    /// </summary>
    public static int StarCount;
    public GameObject RewCollected;
   
    [Header("StartCount Texts")]
    public Text NoOfStars;
    public Text NoOfStars2;
    public Text NoOfStars3;
    public Text NoOfStars4;
    [Header("Claim Buttons")]
    public Button EDbutton1;
    public Button ERbutton2;
    public Button EDbutton3;
    public Button ERbutton4;
    public Button EDbutton5;
    public Button ERbutton6;
    public Button EDbutton7;
    /// <summary>
    /// These fields hold the unlock thresholds only during the first date check; after that
    /// updateTime reads them back from PlayerPrefs, not from here.
    /// </summary>
    int _2Day;
    int _3Day;
    int _7Day;
  

    void Start()
    {
        StarCount = PlayerPrefs.GetInt("StarCount");

        NoOfStars.text = " " + StarCount;
        NoOfStars2.text = " " + StarCount;
        NoOfStars3.text = " " + StarCount;
        NoOfStars4.text = " " + StarCount;

        // Started by name, so the date buttons are enabled only after the network time fetch in
        // CheckTime has finished.
        StartCoroutine("CheckTime");
    }

  

    void Update()
    {
        NoOfStars.text = " " + StarCount;
        NoOfStars2.text = " " + StarCount;
        NoOfStars3.text = " " + StarCount;
        NoOfStars4.text = " " + StarCount;

        // Star buttons are only ever switched on here; the claimed check after each one runs later
        // in the same frame, so a claimed reward stays disabled even when its threshold is met.
        if (StarCount >= 15)
        {
            ERbutton2.interactable = true;
        }

        // An absent key reads 0, so a reward that was never claimed shows "Claim".
        if (PlayerPrefs.GetInt("ReceivedReward2") == 1)
        {
            ERbutton2.interactable = false;
            ERbutton2.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            ERbutton2.GetComponentInChildren<Text>().text = "Claim";
        }

        if (StarCount >= 35)
        {
            ERbutton4.interactable = true;
        }

        if (PlayerPrefs.GetInt("ReceivedReward4") == 1)
        {
            ERbutton4.interactable = false;
            ERbutton4.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            ERbutton4.GetComponentInChildren<Text>().text = "Claim";
        }

        if (StarCount >= 70)
        {
            ERbutton6.interactable = true;
        }

        if (PlayerPrefs.GetInt("ReceivedReward6") == 1)
        {
            ERbutton6.interactable = false;
            ERbutton6.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            ERbutton6.GetComponentInChildren<Text>().text = "Claim";
        }
        

        // Runs every frame while the count is at least 20 and the player is signed in, so the
        // full-progress report is sent again on each frame; the callback ignores the result.
        if (StarCount >= 20 && Social.localUser.authenticated)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0f, (bool success) =>
            {
            });
        }

        if (StarCount >= 60 && Social.localUser.authenticated)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0f, (bool success) =>
            {
            });
        }


        // Only updateTime enables the date buttons; Update only disables them and sets their label
        // once they are claimed.
        if (PlayerPrefs.GetInt("ReceivedReward1") == 1)
        {
            EDbutton1.interactable = false;
            EDbutton1.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            EDbutton1.GetComponentInChildren<Text>().text = "Claim";
        }

        if (PlayerPrefs.GetInt("ReceivedReward3") == 1)
        {
            EDbutton3.interactable = false;
            EDbutton3.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            EDbutton3.GetComponentInChildren<Text>().text = "Claim";
        }

        if (PlayerPrefs.GetInt("ReceivedReward5") == 1)
        {
            EDbutton5.interactable = false;
            EDbutton5.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            EDbutton5.GetComponentInChildren<Text>().text = "Claim";
        }

        if (PlayerPrefs.GetInt("ReceivedReward7") == 1)
        {
            EDbutton7.interactable = false;
            EDbutton7.GetComponentInChildren<Text>().text = "Claimed";
        }
        else
        {
            EDbutton7.GetComponentInChildren<Text>().text = "Claim";
        }
    }


    public void OpenEvents()
    {
        MM.SetActive(false);
        EventsPanel.SetActive(true);
    }

    public void CloseEvnets()
    {
        MM.SetActive(true);
        EventsPanel.SetActive(false);
    }

    /// <summary>
    /// CollectReward and each Reward method show the popup and hide the events panel;
    /// CloseRewardGrantedPopup then goes back to the main menu, while CloseCollectReward goes back
    /// to the events panel.
    /// </summary>
    public void CollectReward()
    {
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }

    public void CloseCollectReward()
    {
        EventsPanel.SetActive(true);
        RewCollected.SetActive(false);
    }

    /// <summary>
    /// Adds 10 to the shared rikasCollected total and stores it under RikaSaved; Save writes both
    /// the claim flag and the new total to disk at once.
    /// </summary>
    public void Reward2()
    {
        PlayerPrefs.SetInt("ReceivedReward2", 1);
        rotateCollectible.rikasCollected += 10;
        PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
        PlayerPrefs.Save();
        ERbutton2.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }
    public void Reward4()
    {
        PlayerPrefs.SetInt("ReceivedReward4", 1);
        rotateCollectible.rikasCollected += 25;
        PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
        PlayerPrefs.Save();
        ERbutton4.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }
    public void Reward6()
    {
        PlayerPrefs.SetInt("ReceivedReward6", 1);
        rotateCollectible.rikasCollected += 65;
        PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
        PlayerPrefs.Save();
        ERbutton6.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }


//___________________________________________



    public void Reward1()
    {
        PlayerPrefs.SetInt("ReceivedReward1", 1);
        PlayerPrefs.SetInt("ReceivedReward1", 1);
        rotateCollectible.rikasCollected += 7;
        PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
        PlayerPrefs.Save();
        EDbutton1.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }

    /// <summary>
    /// Grants an unlock flag instead of currency, so rikasCollected is left unchanged; Reward7
    /// follows the same pattern.
    /// </summary>
    public void Reward3()
    {
        PlayerPrefs.SetInt("ReceivedReward3", 1);
        PlayerPrefs.SetInt("GranadaUnlocked", 1);
        PlayerPrefs.Save();
        EDbutton3.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }

    public void Reward5()
    {
        PlayerPrefs.SetInt("ReceivedReward5", 1);
        rotateCollectible.rikasCollected += 35;
        PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
        PlayerPrefs.Save();
        EDbutton5.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }

    public void Reward7()
    {
        PlayerPrefs.SetInt("ReceivedReward7", 1);
        PlayerPrefs.SetInt("DoubleTNTBombPurchased", 1);
        PlayerPrefs.Save();
        EDbutton7.interactable = false;
        EventsPanel.SetActive(false);
        RewCollected.SetActive(true);
    }



    public void CloseRewardGrantedPopup()
    {
        RewCollected.SetActive(false);
        MM.SetActive(true);
    }



    #region DATETIMEMANAGER


    IEnumerator CheckTime()
    {
        Debug.Log("==> Checking for new time");
        // Yields the nested coroutine, so updateTime runs only after getTime has completed.
        yield return StartCoroutine(InternetTimeManager.sharedInstance.getTime());
        updateTime();
        Debug.Log("==> Time check complete!");
    }



    static Action<bool> dim;
    static Action<bool> din;

    void updateTime()

    {
        // On the first run ever, the current date value is stored as the base "_date"; later runs
        // keep that base.
        if (PlayerPrefs.GetInt("OpenFirstTime") != 1)
        {
            PlayerPrefs.SetInt("_date", InternetTimeManager.sharedInstance.getCurrentDateNow());
            PlayerPrefs.SetInt("OpenFirstTime", 1);
        }

        int PrevDate = PlayerPrefs.GetInt("_date");
        int SystemDate = InternetTimeManager.sharedInstance.getCurrentDateNow();

        // Dates are compared as plain ints, so a later date must produce a larger value.
        if (SystemDate >= PrevDate)
        {
            Debug.Log("Same Day - configuring now");
            EDbutton1.interactable = true;
            if (PlayerPrefs.GetInt("FirstSave") != 1)
            {
                // The chained assignments add up, because PrevDate grows at each step: _2Day is
                // base+1000000, _3Day is base+3000000 and _7Day is base+9000000. The FirstSave
                // flag makes sure they are stored only once.
                _2Day = PrevDate = PrevDate + 1000000;
                _3Day = PrevDate = PrevDate + 2000000;
                _7Day = PrevDate = PrevDate + 6000000;
                PlayerPrefs.SetInt("FirstSave", 1);
                PlayerPrefs.SetInt("_2Day", _2Day);
                PlayerPrefs.SetInt("_3Day", _3Day);
                PlayerPrefs.SetInt("_7Day", _7Day);
            }
        }

        // Each check is independent, so after a long absence every reached button unlocks in the
        // same call; Update switches claimed ones back off on the next frame.
        if (SystemDate >= PlayerPrefs.GetInt("_2Day"))
        {
            Debug.Log("<color=green>EltaroIsPerfect</color>");
            EDbutton3.interactable = true;
        }

        if (SystemDate >= PlayerPrefs.GetInt("_3Day"))
        {
            Debug.Log("2 days has passed");
            EDbutton5.interactable = true;
        }

        if (SystemDate >= PlayerPrefs.GetInt("_7Day"))
        {
            Debug.Log("7 days has passed");
           EDbutton7.interactable = true; //  7day
        }
        else
        {
            Debug.Log("error with date");
        }
    }




    #endregion
}
