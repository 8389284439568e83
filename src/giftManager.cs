/*
 * Timed gift chest for the first day, keyed "GSave", "day1Started" and "day1Collected". The first
 * click stores the time and disables the button. Update shows the remaining h/m/s until MsToWait
 * has passed, when IsChestReady adds two collectibles, saves the new total and re-enables the
 * button. Start reloads the saved time, so the countdown continues after the game restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class giftManager : MonoBehaviour
{

    public float MsToWait;
    public GameObject Collect;
    

    public Text ChestTimer;

    private Button Chestbutton;

    /// <summary>
    /// Tick count of the first click, stored as a string because PlayerPrefs cannot hold a 64-bit
    /// integer.
    /// </summary>
    private ulong lastClick;

    public static giftManager instance = null;

    void Start()
    {
        Chestbutton = GetComponent<Button>();

        if (System.UInt64.TryParse(PlayerPrefs.GetString("GSave"), out lastClick) && !IsChestReady())
        {
            Chestbutton.interactable = false;
        }

        // Once collected, the button stays clickable and just shows "Collected".
        if (PlayerPrefs.GetInt("day1Collected") == 1)
        {
            Chestbutton.interactable = true;
            ChestTimer.text = "Collected";
            Collect.SetActive(false);
        }
    }

    void Update()
    {
       

        if (!Chestbutton.IsInteractable())
        {
            if (PlayerPrefs.GetInt("day1Collected") != 1)
            { 
                if (IsChestReady())
                {
                    Chestbutton.interactable = true;
                }
                else
                {
                    var diff = ((ulong)System.DateTime.Now.Ticks - lastClick);
                    var ms = diff / System.TimeSpan.TicksPerMillisecond;

                    // Example: MsToWait 7,200,000 with 3,000,000 ms elapsed leaves 4,200 s, shown
                    // as "1h 10m 00s".
                    var secondsLeft = (MsToWait - ms) / 1000;//1000 = 1 sec 


                    string str = string.Empty;
                    str += ((int)secondsLeft / 3600).ToString() + "h ";
                    secondsLeft -= ((int)(secondsLeft / 3600) * 3600);



                    str += ((int)secondsLeft / 60).ToString("00") + "m ";
                    str += (secondsLeft % 60).ToString("00") + "s ";



                    ChestTimer.text = str;
                }
            }
        }

    }

    public void ChestClick()
    {

        if (PlayerPrefs.GetInt("day1Started") != 1)
        {
            PlayerPrefs.SetInt("day1Started", 1);
            lastClick = (ulong)System.DateTime.Now.Ticks;
            PlayerPrefs.SetString("GSave", lastClick.ToString());
            Chestbutton.interactable = false;
        }

        
    }
    
    
    /// <summary>
    /// Awards the reward inside the check, on the first call after the wait ends; afterwards
    /// "day1Collected" makes it return false.
    /// </summary>
    private bool IsChestReady()
    {
        var diff = ((ulong)System.DateTime.Now.Ticks - lastClick);
        var ms = diff / System.TimeSpan.TicksPerMillisecond;

        var secondsLeft = (MsToWait - ms) / 1000;//1000 = 1 sec
        if (secondsLeft < 0 && PlayerPrefs.GetInt("day1Collected") != 1)
        {
            PlayerPrefs.SetInt("day1Collected", 1);
            ChestTimer.text = "Collected";

            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected + 2;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("day1", 1);
            Collect.SetActive(true);
            return true;

        }
        return false;
    }
}
