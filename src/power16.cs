/*
 * Runs the in-level shop and the third eye power-up. The charge count sits in a static field that
 * Start loads from the TimoSaved preference, and Update decides from it which buttons show.
 * Activation freezes time and starts wait; deactivation starts wait2, which restores time and the
 * hidden buttons. Purchases take tokens from rotateCollectible.rikasCollected, save the new
 * balance and add the cost to ShopManager.rikaS_Count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class power16 : MonoBehaviour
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
    /// Static, so every instance of this class shares one value; Start overwrites it from TimoSaved
    /// and GetInt gives 0 for a key never written.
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
        // A negative count, for example from ActivateThirdEye running at zero, is reset to zero on
        // the next frame and both labels are redrawn.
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

        // ActButton shows only while time runs at normal speed. At any timeScale other than 0 or
        // 1, these two checks leave it as it was.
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
        // Nothing here checks the count. The button that calls this is only kept visible by Update
        // while at least one charge exists.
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
        // Scaled time is frozen from here on, so wait, wait2 and Sounds all count real seconds.
        Time.timeScale = 0;
        // Coroutines are started by name, so renaming wait, wait2 or Sounds breaks these calls
        // without a compile error.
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
        // wait2 runs half a real second later and undoes what ActivateThirdEye and wait changed.
        StartCoroutine("wait2");
        CamAnim.SetBool("Iscam", false);
    }
    IEnumerator wait()
    {
        // One real second after activation the splash is hidden and the exit button and worldSpace
        // appear; Sounds turns au off a second after that.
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
        // ActButton is set active just below without a count check; if no charges remain, Update
        // hides it again on the next frame.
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
        // A balance of 22 becomes 7, which is saved under RikaSaved, and the spent total grows by
        // 15. Below 15 nothing changes and only the failure panel shows.
        if (rotateCollectible.rikasCollected >= 15)
        {
            Debug.Log("<color=green>purchaseDone </color>");
            lvl9.instance.realTime += 5;
            lvl9.instance.delayBlue += 5;
            activated.SetActive(true);
            rotateCollectible.rikasCollected -= 15;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PSuccess.SetActive(true);
            ShopM.SetActive(false);
            // Nothing here re-enables this button, so the purchase can be made only once while
            // this object lives.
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
        // A balance of 20 becomes 0 and the charge count rises by one. The buy button stays
        // usable, so charges can be bought again and again.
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
    /// Closing either result panel reopens the shop that the purchase hid.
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
