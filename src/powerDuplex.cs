/*
 * Sells time boosts and third eye charges in this level and runs a charge when used. The charge
 * count is a static field read from the TimoSaved preference at Start, and Update shows or hides
 * the activate button from it and from timeScale. Using a charge pauses time and starts wait;
 * ending it starts wait2, which restores time, camera size and buttons. Buying spends
 * rotateCollectible.rikasCollected, saves it as RikaSaved and adds the cost to
 * ShopManager.rikaS_Count, saved as RikaSpent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames;

public class powerDuplex : MonoBehaviour
{
    [Header("Universal")]
    public GameObject PSuccess;
    public GameObject PFailed;
    public GameObject ShopM;
    public GameObject[] gameElements;
    public float MainCamOrthoSize;
    public float DummyCamOrthoSize;
    public GameObject ActButton;
    public GameObject DeaButton;
    public Animator CamAnim;
    public GameObject MainCam;
    public AudioSource au;
    public AmplifyColorEffect am1;
    public GameObject splash;
    public GameObject eyeUI;
    public Text eyeUIText;
    bool paused;

    [Header("UI")]
    public GameObject hintB;
    public GameObject retryB;
    public GameObject pauseB;
    public GameObject worldSpace;

    [Header("Third Eye PowerUp")]
    public int haveThirdEye = 1;
    [Header("TIMO")]

    public GameObject activated;

    /// <summary>
    /// Static, so one value is shared by all instances of this class; Start resets it from
    /// TimoSaved, which reads 0 when never stored.
    /// </summary>
    public static int rikasYouHaveCount;

    public Text rikasYouHaveText;

    public Button buy;
    private void Start()
    {
        rikasYouHaveCount = PlayerPrefs.GetInt("TimoSaved");
        rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
    }
    void OnApplicationPause(bool _bool)
    {
        if (_bool)
        {
            paused = true;
            print("<color>Red</color>Paused");
        }
        else
        {
            paused = false;
            print("<color>Red</color>UnPaused");
        }
    }
    void Update()
    {
        // Brings a count that dropped below zero back to zero and refreshes both labels on the
        // next frame.
        if (rikasYouHaveCount <= 0)
        {
            rikasYouHaveCount = 0;
            rikasYouHaveText.text = " " + rikasYouHaveCount;
            eyeUIText.text = " " + rikasYouHaveCount;
            ActButton.SetActive(false);
        }
        if (rikasYouHaveCount >= 1)
        {
            eyeUI.SetActive(true);
        }
        if (rikasYouHaveCount < 1)
        {
            eyeUI.SetActive(false);
        }

        // ActButton follows timeScale only when it is exactly 1 or 0; at other values these checks
        // leave it as it was.
        if ((rikasYouHaveCount >= 1) && (Time.timeScale == 1))
        {
            ActButton.SetActive(true);
        }
        if ((rikasYouHaveCount >= 1) && (Time.timeScale == 0))
        {
            ActButton.SetActive(false);
        }
    }
    public void ActivateThirdEye()
    {
        // The charge count is not checked before use. Update hides the calling button unless at
        // least one charge remains.
        for (int i = 0; i < gameElements.Length; i++)
        { gameElements[i].SetActive(true); }

        hintB.SetActive(false);
        retryB.SetActive(false);
        pauseB.SetActive(false);
        haveThirdEye -= 1;
        splash.SetActive(true);
        ActButton.SetActive(false);
        au.enabled = true;
        CamAnim.enabled = true;
        CamAnim.SetBool("Iscam", true);
        // Time now stands still, so wait, wait2 and Sounds wait on real seconds or they would
        // never finish.
        Time.timeScale = 0;
        // Coroutines are started by name, so renaming any of them breaks these calls without a
        // compile error.
        StartCoroutine("wait");
        rikasYouHaveCount--;
        rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
        PlayerPrefs.SetInt("TimoSaved", rikasYouHaveCount);

        //unlockables
        if (Social.localUser.authenticated == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_THIRD_EYE_USED", 100.0f, (bool success) => { });
        }
    }
    public void DeActivateThirdEye()
    {
        DeaButton.SetActive(false);
        au.enabled = true;
        splash.SetActive(true);
        // wait2 brings back normal play half a real second later.
        StartCoroutine("wait2");
        CamAnim.SetBool("Iscam", false);
    }
    IEnumerator wait()
    {
        // After one real second the splash is hidden and the exit button and worldSpace appear;
        // Sounds switches au off a second after that.
        yield return new WaitForSecondsRealtime(1);
        DeaButton.SetActive(true);
        StartCoroutine("Sounds");
        splash.SetActive(false);
        worldSpace.SetActive(true);
    }
    IEnumerator wait2()
    {
        yield return new WaitForSecondsRealtime(0.5f);
        MainCam.SetActive(true);
        CamAnim.enabled = false;
        am1.BlendAmount = .3f;
        MainCam.GetComponent<Camera>().orthographicSize = MainCamOrthoSize;
        StartCoroutine("Sounds");
        // ActButton is turned on below without checking the count; if none remain, Update turns it
        // off on the next frame.
        Time.timeScale = 1;
        splash.SetActive(false);
        ActButton.SetActive(true);
        hintB.SetActive(true);
        retryB.SetActive(true);
        pauseB.SetActive(true);
        worldSpace.SetActive(false);
    }
    IEnumerator Sounds()
    {
        yield return new WaitForSecondsRealtime(1);
        au.enabled = false;

    }

    public void BuyTIMO()
    {
        // A balance of 18 becomes 3, which is saved under RikaSaved, and 15 is added to the spent
        // total. Below 15, the failure panel replaces the shop and nothing else changes.
        if (rotateCollectible.rikasCollected >= 15)
        {
            Debug.Log("<color=green>purchaseDone </color>");
            DuplexHouseManager.instance.realTime += 5;
            DuplexHouseManager.instance.delayBlue += 5;
            activated.SetActive(true);
            rotateCollectible.rikasCollected -= 15;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PSuccess.SetActive(true);
            ShopM.SetActive(false);
            // Nothing here turns this back on, so the time boost is sold only once while this
            // object exists.
            buy.interactable = false;
            //unlockables
            if (Social.localUser.authenticated == true)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_TIMO_BOUGHT", 100.0f, (bool success) => { });
            }

            ShopManager.rikaS_Count += 15;
            PlayerPrefs.SetInt("RikaSpent", ShopManager.rikaS_Count);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("<color=red> Not Enough Rikas </color>");
            PFailed.SetActive(true);
            ShopM.SetActive(false);
        }
    }
    public void BuyTHIRDEYE()
    {
        // A balance of 45 becomes 25 and one charge is added. The buy button stays enabled, so
        // charges can be bought repeatedly.
        if (rotateCollectible.rikasCollected >= 20)
        {
            Debug.Log("<color=green>purchaseDoneThirdEYE </color>");
            rotateCollectible.rikasCollected -= 20;

            rikasYouHaveCount += 1;
            rikasYouHaveText.text = " " + rikasYouHaveCount;
            eyeUIText.text = " " + rikasYouHaveCount;
            PlayerPrefs.SetInt("TimoSaved", rikasYouHaveCount);
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PSuccess.SetActive(true);
            ShopM.SetActive(false);

            ShopManager.rikaS_Count += 20;
            PlayerPrefs.SetInt("RikaSpent", ShopManager.rikaS_Count);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("<color=red> Not Enough Rikas </color>");
            PFailed.SetActive(true);
            ShopM.SetActive(false);
        }
    }
    /// <summary>
    /// Dismissing either result panel reopens the shop menu that the purchase closed.
    /// </summary>
    public void PurchaseSuccess()
    {
        PSuccess.SetActive(false);
        ShopM.SetActive(true);
    }
    public void PurchaseFailed()
    {
        PFailed.SetActive(false);
        ShopM.SetActive(true);
    }
}
