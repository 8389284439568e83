/*
 * Grants three coins per claim and, after five claims, starts a ten-minute countdown before claims
 * can resume. Start loads the saved claim count and claim time. Each Update then sets the button
 * from the saved "4Complete" flag, draws the countdown while the button is off, and applies any
 * pending claim. DailyAdButton only raises the static dailyAdClicked flag, and the next Update
 * consumes it. The coin total lives in rotateCollectible.rikasCollected and is saved under
 * "RikaSaved".
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using UnityEngine.Advertisements;

public class DailyReward : MonoBehaviour
{

    public static DailyReward instance;


    public Text ChestTimer;
    public Button Chestbutton;


    /// <summary>
    /// DateTime ticks at the moment the countdown started. TryParse leaves this at zero when
    /// nothing is saved, so the elapsed time is huge and the chest counts as ready.
    /// </summary>
    private ulong lastClick;

    /// <summary>
    /// Compared with elapsed milliseconds, so 600000 is 600 seconds.
    /// </summary>
    public float MsToWait = 600000;  //  10 mins

    public static int DailyRLimit = 5;

    public GameObject textBG;

    public static bool dailyAdClicked;


    public Text rikatext;
    public Text rikatextS1;
    public Text rikatextS2;
    public Text rikatextS3;

    public GameObject noInternet;
    public GameObject mm;
    public static int DailyRTimeswatched;


    public Text count;




    void Start()                            
    {

        count.text = PlayerPrefs.GetInt("DRewardWatchedTimes") + "/" + "5";


        // Assign button to Button variable
        Chestbutton = this.GetComponent<Button>();
        // reference to button


        ulong.TryParse(PlayerPrefs.GetString("Save"), out lastClick);            // **** Saves last detected click to lastClick on replay!

        DailyRTimeswatched = PlayerPrefs.GetInt("DRewardWatchedTimes");



        // IsChestReady also writes "Ready" into ChestTimer when the wait is over.
        if (IsChestReady() == false)                        // **** Still waiting for Ad every 10 mins ->  disable button
        {
            Chestbutton.interactable = false;
        }

        if (PlayerPrefs.GetInt("DRewardTouched") == 1)                 //****Daily Reward touched
        {
            textBG.SetActive(true);
        }
        else
            textBG.SetActive(false);


    }


    void Update()
    {

   
        // if complete = enable button
        if (PlayerPrefs.GetInt("4Complete") == 1)
        {
            Chestbutton.interactable = true;
        }
        if (PlayerPrefs.GetInt("4Complete") == 0)
        {
            Chestbutton.interactable = false;

        }

        // The flag checks above run first, so the countdown shows only while "4Complete" is not 1.
        if (!Chestbutton.IsInteractable())  // if ad button is not  active
        {
            if (IsChestReady()) { PlayerPrefs.SetInt("4Complete", 1); return; }   // "IF READY" open the chest, skip running the timer

            // For example, four minutes after the click m is 240000, secondsLeft is 360, and the
            // text reads "0h 06m 00s".
            ulong diff = ((ulong)DateTime.Now.Ticks - lastClick); // gets the ticks elapsed
            ulong m = diff / TimeSpan.TicksPerMillisecond;             // Transfers to milliseconds
            float secondsLeft = (MsToWait - m) / 1000.0f;    // how many seconds left
            string r = "";
            r += ((int)secondsLeft / 3600).ToString() + "h ";                   // More than 3600 seconds is an hour!
            // Whole hours are removed so the minutes stay below 60.
            secondsLeft -= ((int)secondsLeft / 3600) * 3600;                    // Subtracting 3600 if more than 3600
            r += ((int)secondsLeft / 60).ToString("00") + "m ";                 // More than 60 seconds is a minute!
            r += (secondsLeft % 60).ToString("00") + "s "; ;                    // Remaining seconds


            ChestTimer.text = r;                 // write to text out string r
        }

        // Consumed here once and then cleared, so each DailyAdButton press yields exactly one
        // claim of three coins.
        if (dailyAdClicked)        // SHOW REWARDS
        {
            // The saved count is re-read before incrementing, so PlayerPrefs holds the
            // authoritative value.
            DailyRTimeswatched = PlayerPrefs.GetInt("DRewardWatchedTimes");
            DailyRTimeswatched += 1;
            rotateCollectible.rikasCollected += 3;       // Add 3

            // save 
            PlayerPrefs.SetInt("DRewardWatchedTimes", DailyRTimeswatched);
            count.text = PlayerPrefs.GetInt("DRewardWatchedTimes") + "/" + "5";

            rikatext.text = " " + rotateCollectible.rikasCollected;
            rikatextS1.text = " " + rotateCollectible.rikasCollected;
            rikatextS2.text = " " + rotateCollectible.rikasCollected;
            rikatextS3.text = " " + rotateCollectible.rikasCollected;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected); ;
            PlayerPrefs.Save();

            dailyAdClicked = false;

        }

        // On the fifth claim the count returns to zero. Clearing "4Complete" disables the button
        // on the next frame, and ChestClick stores the start of the ten-minute wait.
        if (DailyRTimeswatched >= DailyRLimit)
        {
            DailyRTimeswatched = 0;
            count.text = DailyRTimeswatched + "/" + "5";
            PlayerPrefs.SetInt("DRewardWatchedTimes", DailyRTimeswatched);
            PlayerPrefs.SetInt("4Complete", 0);
            PlayerPrefs.Save();
            ChestClick();
            dailyAdClicked = false;
        }



    }

    void Awake()
    {
        // Set in Awake, so it is already assigned before any Start runs.
        instance = this;
    }





    // Buttons
    public void ChestClick()
    {
        lastClick = (ulong)DateTime.Now.Ticks;
        // Stored as a string because PlayerPrefs has no 64-bit integer setter.
        PlayerPrefs.SetString("Save", lastClick.ToString());
        Chestbutton.interactable = false;
        textBG.SetActive(true);
        PlayerPrefs.SetInt("DRewardTouched", 1);

    }

    /// <summary>
    /// Returns true once more than MsToWait milliseconds have passed since lastClick.
    /// </summary>
    private bool IsChestReady()
    {
        ulong diff = ((ulong)DateTime.Now.Ticks - lastClick);
        ulong m = diff / TimeSpan.TicksPerMillisecond;

        float secondsLeft = (MsToWait - m) / 1000.0f;
        //If Chest is ready
        if (secondsLeft < 0)
        {
            ChestTimer.text = "Ready";
            return true;
        }
        return false;
    }


    public void DailyAdButton()
    {
        dailyAdClicked = true;


    }

    /// <summary>
    /// When run as a coroutine, clears the pending claim after 0.05 seconds.
    /// </summary>
    IEnumerator wait()
    {

        yield return new WaitForSeconds(0.05f);
        dailyAdClicked = false;

    }


}
