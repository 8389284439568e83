/*
 * Shows a one-time gift on start and hands it out when the player closes it. ChineseGIFT in
 * PlayerPrefs records that the gift was claimed; GetInt returns 0 for a missing key, so the panel
 * appears on a fresh install. wait hides the main menu and fortune wheel 1.301 s after the gift
 * shows. CloseGift grants the red bomb and rikas and shows the red bomb panel.
 * CloseBomb_TO_Mainmenu then restores every button and panel that CloseGift and wait turned off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChristmasGift : MonoBehaviour
{
    [Header ("Panels")]
    public GameObject MainMenu;
    public GameObject BG_Fortune;
    public GameObject Title_Fortune;
    public GameObject FortuneWheel;
    public GameObject Gift_panel;
    public GameObject RedBomb_panel;
    
    /// <summary>
    /// Number of rikas added once when the gift is claimed.
    /// </summary>
    [Header("Rikas To Collect ")]
    public int Rikas_Gift_count;

    public Text rikasCount;

    [Header ("Buttons for RedBomb")]
    public GameObject Buy_button;
    public GameObject Select_button;
    public GameObject REDShowOFF;


    [Header ("Buttons for RedBomb")]
    public GameObject Exit_original;
    public GameObject Exit_Dup;

    [Header ("Extra Buttons to OFF")]
    public GameObject YellowBomb_button;
    public GameObject BONDAMBomb_button;
    public GameObject Side1_Button;
    public GameObject Side2_Button;




    void Start()
    {
        if (PlayerPrefs.GetInt("ChineseGIFT") == 0)
        {
            Gift_panel.SetActive(true);
            // The menu panels are hidden after a delay rather than at once, so they stay visible
            // for 1.301 s behind the gift panel.
            StartCoroutine(wait());
            


        }

    }
    public void CloseGift()
    {

        Gift_panel.SetActive(false);
        PlayerPrefs.SetInt("ChineseGIFT", 1);
        RedBomb_panel.SetActive(true);
        // Sets the red bomb as purchased in PlayerPrefs, the same key a buy flow would read, which
        // is why Select replaces Buy below.
        PlayerPrefs.SetInt("redBombPurchased", 1);
        // Example: with 10 rikas collected and a gift count of 5, the total becomes 15, shown as "
        // 15" and saved under RikaSaved.
        rotateCollectible.rikasCollected += Rikas_Gift_count;
        rikasCount.text = " " + rotateCollectible.rikasCollected;
        PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);

        // Saving right away writes the claimed flag, the unlock and the new total to disk
        // together, so a crash does not lose them.
        PlayerPrefs.Save();

        // Exit_Dup stands in for the usual exit while the red bomb panel is open;
        // CloseBomb_TO_Mainmenu swaps them back.
        Exit_Dup.SetActive(true);
        Exit_original.SetActive(false);

        Buy_button.SetActive(false);
        Select_button.SetActive(true);
        REDShowOFF.SetActive(true);
        
        YellowBomb_button.SetActive(false);
        BONDAMBomb_button.SetActive(false);
        Side1_Button.SetActive(false);
        Side2_Button.SetActive(false);

    }
    /// <summary>
    /// Reverses CloseGift's button changes and the panels wait hid, returning the player to the
    /// main menu with the fortune wheel.
    /// </summary>
    public void CloseBomb_TO_Mainmenu()
    {
        REDShowOFF.SetActive(false);
        RedBomb_panel.SetActive(false);


        YellowBomb_button.SetActive(true);
        BONDAMBomb_button.SetActive(true);
        Side1_Button.SetActive(true);
        Side2_Button.SetActive(true);

        Exit_Dup.SetActive(false);
        Exit_original.SetActive(true);
        MainMenu.SetActive(true);
        FortuneWheel.SetActive(true);
        BG_Fortune.SetActive(true);
        Title_Fortune.SetActive(true);
    
    }

    /// <summary>
    /// 1.301 s after Start shows the gift, hides the menu, the wheel and their background and
    /// title.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.301f);
        MainMenu.SetActive(false);
        FortuneWheel.SetActive(false);
        BG_Fortune.SetActive(false);
        Title_Fortune.SetActive(false);
    }



   

}
