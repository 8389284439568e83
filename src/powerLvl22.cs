/*
 * Handles buying extra time and third eye charges for this level, and playing a charge. A static
 * charge count is loaded from the TimoSaved preference at Start and drives button visibility every
 * Update. ActivateThirdEye stops time and starts wait; DeActivateThirdEye starts wait2, which
 * brings back normal time, the camera size and the hidden buttons. Both purchases spend
 * rotateCollectible.rikasCollected, save the balance under RikaSaved and add the cost to
 * ShopManager.rikaS_Count under RikaSpent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

public class powerLvl22 : MonoBehaviour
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
    /// Shared by all instances of this class because it is static; Start replaces it with the saved
    /// value, which is 0 if TimoSaved was never written.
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
        // Clamps a count that went below zero back to zero on the next frame and redraws both
        // labels.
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

        // The activate button tracks timeScale only at exactly 1 or 0; at any other scale these
        // checks leave it unchanged.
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
        // No count check is made here. Update keeps the calling button hidden unless at least one
        // charge remains.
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
        // With timeScale at 0, any wait on scaled time would never end, which is why the
        // coroutines use WaitForSecondsRealtime.
        Time.timeScale = 0;
        // Started by name: renaming wait, wait2 or Sounds leaves these string calls silently doing
        // nothing.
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
        // wait2 restores play half a real second after this call.
        StartCoroutine("wait2");
        CamAnim.SetBool("Iscam", false);
    }
    IEnumerator wait()
    {
        // One real second after activation, the exit button and worldSpace are shown, the splash
        // is hidden, and Sounds disables au a second later.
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
        // ActButton is switched on just below regardless of the count; Update hides it again next
        // frame when the count is zero.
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
        // A balance of 30 drops to 15, which is saved under RikaSaved, and the spent total rises
        // by 15. With fewer than 15, only the failure panel opens and the shop closes.
        if (rotateCollectible.rikasCollected >= 15)
        {
            Debug.Log("<color=green>purchaseDone </color>");
            Level22Manager.instance.realTime += 5;
            Level22Manager.instance.delayBlue += 5;
            activated.SetActive(true);
            rotateCollectible.rikasCollected -= 15;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PSuccess.SetActive(true);
            ShopM.SetActive(false);
            // The button is never re-enabled here, so this boost can be bought once per lifetime
            // of this object.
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
        // A balance of 25 drops to 5 and the charge count rises by one. The buy button is not
        // disabled, so more charges can be bought.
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
    /// Either result panel, once dismissed, brings back the shop menu it replaced.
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
