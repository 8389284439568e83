/*
 * Picks and shows the end-of-level rating for Lnew6_Manager, choosing the panel from its static
 * timeIncreaseClicked and bPrintClicked flags and storing each award as a PlayerPrefs flag. Start
 * sets the static instance and begins a timed sequence that may show the share message and rating,
 * then the share panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lnew6_RatingManager : MonoBehaviour {
    public GameObject awesomePanel;
    public GameObject welldonePanel;
    public GameObject nicePanel;

    public GameObject wellPanel;

    public GameObject starsSucess1;
    public GameObject starsSucess2;


    public GameObject facebookSharPanel;

    public ParticleSystem stars;
    public static Lnew6_RatingManager instance;
    public GameObject shareLVLMSG;

    // Use this for initialization
    void Start () {
        // Assigned in Start, so other scripts cannot use it during Awake; Lnew6_Manager uses its
        // rm reference there instead.
        instance = this;

        starsSucess1.SetActive(false);
        StartCoroutine("facebookSharPanelON");

        
    }

    // Update is called once per frame
    void Update () {
        
	}
    /// <summary>
    /// Precedence: a used timer increase gives well done plus wellPanel; otherwise a viewed
    /// blueprint gives awesome; otherwise well done. After 3 s the success stars show and wellPanel
    /// hides.
    /// </summary>
    IEnumerator starportal1()
    {
        if (Lnew6_Manager.timeIncreaseClicked)
        {
            shareLVLMSG.SetActive(false);
            welldonePanel.SetActive(true);
            PlayerPrefs.SetInt("wellBomb", 1);
            wellPanel.SetActive(true);
            stars.Play();
        }
        else 
        {
            if (Lnew6_Manager.bPrintClicked)
            {
                shareLVLMSG.SetActive(false);
                awesomePanel.SetActive(true);
                PlayerPrefs.SetInt("awesomeBomb", 1);
                stars.Play();

            }
            else
            {
                shareLVLMSG.SetActive(false);
                welldonePanel.SetActive(true);
                PlayerPrefs.SetInt("wellBomb", 1);
                stars.Play();
            }
        }
            yield return new WaitForSeconds(3);
        starsSucess1.SetActive(true);
        wellPanel.SetActive(false);
    }
    /// <summary>
    /// Same choice without the timer check, and it also freezes time at 0.
    /// </summary>
    public void GetAwesome()
    {
        if (Lnew6_Manager.bPrintClicked)
        {
            awesomePanel.SetActive(true);
            PlayerPrefs.SetInt("awesomeBomb", 1);
            Time.timeScale = 0;
            stars.Play();
            
        }
        else
        {
            welldonePanel.SetActive(true);
            PlayerPrefs.SetInt("wellBomb", 1);
            Time.timeScale = 0;
            stars.Play();
        }

    }

    public void getNice()
    {
        nicePanel.SetActive(true);
        PlayerPrefs.SetInt("niceBomb", 1);
        stars.Play();
        StartCoroutine("waitStar");
    }
    IEnumerator waitStar()
    {
        yield return new WaitForSeconds(3);
        Time.timeScale = 0;
        nicePanel.SetActive(false);
        starsSucess1.SetActive(true);
    }

    /// <summary>
    /// At 2.8 s, the rating runs only if the achievement flag is not yet set and win1 is true. The
    /// share panel appears 3 s after that check.
    /// </summary>
    IEnumerator facebookSharPanelON()
    {
        yield return new WaitForSeconds(2.8f);

        if (!GooglePlayAchievement.Instance.alreadyAchived_Instant_Award_Winner)
        {
            if (Lnew6_Manager.instance.win1 == true)
            {
                shareLVLMSG.SetActive(true);
                StartCoroutine("starportal1");
                
            }
        }
        
        yield return new WaitForSeconds(3);
        facebookSharPanel.SetActive(true);
    }
}
