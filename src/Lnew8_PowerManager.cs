/*
 * Runs this bonus level's shop and its reveal power-up. The number of power-ups owned lives in the
 * static rikasYouHaveCount. Start loads it from the "TimoSaved" key, and every buy or use saves it
 * again. Update reads the count each frame to show or hide the counter and the activate button.
 * ActivateThirdEye freezes time and starts the camera reveal, and wait finishes the reveal one
 * real second later. DeActivateThirdEye and wait2 undo both steps and restore time. The two Buy
 * methods spend the shared rotateCollectible.rikasCollected balance, save it under "RikaSaved" and
 * add the amount spent to ShopManager.rikaS_Count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

public class Lnew8_PowerManager : MonoBehaviour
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

    bool paused = false;
    

    [Header("UI")]
    public GameObject hintB;
    public GameObject retryB;
    public GameObject pauseB;
    public GameObject worldSpace;

    [Header("TIMO")]
    public GameObject activated;
    /// <summary>
    /// Static, so it is shared across instances and scenes. Start overwrites it from PlayerPrefs,
    /// so on each load the saved value wins over the one in memory.
    /// </summary>
    public static int rikasYouHaveCount;
    public Text rikasYouHaveText;
    public Button buy;

    [Header("Third Eye PowerUp")]
    public int haveThirdEye = 1;

    void Start()
    {
        // GetInt returns 0 when the key was never saved, so a new player starts with no power-ups.
        rikasYouHaveCount = PlayerPrefs.GetInt("TimoSaved");
        rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
    }

    void OnApplicationPause(bool _bool)
    {
        if (_bool)
        {
            paused = true;
            Debug.Log("<color>Red</color>Paused");
        }
        else
        {
            paused = false;
            Debug.Log("<color>Red</color>UnPaused");

        }
    }

    void Update()
    {
        // Clamps a negative count to 0 and hides the activate button. These checks run every
        // frame, so the button and the counter follow the count without any explicit refresh.
        if (rikasYouHaveCount <= 0)
        {
            rikasYouHaveCount = 0;
            rikasYouHaveText.text = " " + rikasYouHaveCount;
            eyeUIText.text = " " + rikasYouHaveCount;

            ActButton.SetActive(false);
        }

        if(rikasYouHaveCount >= 1)
        {
            eyeUI.SetActive(true);
        }

        if(rikasYouHaveCount<1)
        {
            eyeUI.SetActive(false);
        }

        // The button shows only at normal speed (timeScale exactly 1) and hides while time is
        // frozen at 0. Any other time scale leaves the button as it last was.
        if (rikasYouHaveCount >= 1 && Time.timeScale == 1)
        {
            ActButton.SetActive(true);
        }

        if (rikasYouHaveCount >= 1 && Time.timeScale == 0)
        {
            ActButton.SetActive(false);
        }
    }

    /// <summary>
    /// Button handler that uses one power-up. Time is frozen here, so every follow-up coroutine in
    /// this class waits with WaitForSecondsRealtime, which keeps counting at timeScale 0.
    /// </summary>
    public void ActivateThirdEye()
    {
        for (int i = 0; i < gameElements.Length; i++)
        {
            gameElements[i].SetActive(true);
        }
        hintB.SetActive(false);
        retryB.SetActive(false);
        pauseB.SetActive(false);

        haveThirdEye--;
       
        splash.SetActive(true);

        ActButton.SetActive(false);
        
        au.enabled = true;
        CamAnim.enabled = true;
        // Iscam drives the reveal camera animation; DeActivateThirdEye sets it back to false.
        CamAnim.SetBool("Iscam", true);
        Time.timeScale = 0;
        StartCoroutine("wait");
        // The count is lowered and saved at once, so the use still counts if the player leaves
        // during the reveal.
        rikasYouHaveCount--;
       
        rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
        PlayerPrefs.SetInt("TimoSaved", rikasYouHaveCount);
        PlayerPrefs.Save();
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0, (bool success) => { });

        }
    }

    /// <summary>
    /// Ends the reveal: hides the close button and starts wait2, which restores the main camera and
    /// time after half a real second.
    /// </summary>
    public void DeActivateThirdEye()
    {
        DeaButton.SetActive(false);

        au.enabled = true;
        splash.SetActive(true);
        StartCoroutine("wait2");
        CamAnim.SetBool("Iscam", false);
    }

    /// <summary>
    /// Runs one real second after activation, while time is still frozen. It shows the close
    /// button, starts the sound cutoff, hides the splash and raises the colour blend to 0.9.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSecondsRealtime(1);
        DeaButton.SetActive(true);
     
        StartCoroutine("Sounds");
        splash.SetActive(false);
        am1.BlendAmount = 0.9f;
        worldSpace.SetActive(true);

    }

    /// <summary>
    /// Restores the normal view: sets the colour blend back to 0.3, resets the main camera's
    /// orthographic size to MainCamOrthoSize, sets the time scale to 1 and shows the gameplay
    /// buttons again.
    /// </summary>
    IEnumerator wait2()
    {
        yield return new WaitForSecondsRealtime(0.5f);
        MainCam.SetActive(true);
        CamAnim.enabled = false;
        am1.BlendAmount = 0.3f;
        MainCam.GetComponent<Camera>().orthographicSize = MainCamOrthoSize;
        StartCoroutine("Sounds");
        Time.timeScale = 1;
        splash.SetActive(false);
        ActButton.SetActive(true);
        hintB.SetActive(true);
        retryB.SetActive(true);
        pauseB.SetActive(true);
        worldSpace.SetActive(false);

    }

    /// <summary>
    /// Disables au one real second later, so it still works while time is frozen.
    /// </summary>
    IEnumerator Sounds()
    {
        yield return new WaitForSecondsRealtime(1);
        au.enabled = false;

    }


    /// <summary>
    /// Costs 15 from rotateCollectible.rikasCollected and adds 5 to both Lnew8_Manager timers. buy
    /// is then made non-interactable, so this can be bought only once per scene load. Example: a
    /// balance of 22 drops to 7, and rikaS_Count grows by 15.
    /// </summary>
    public void BuyTIMO()
    {
        if (rotateCollectible.rikasCollected >= 15)
        {
            Debug.Log("<color=green>purchaseDone </color>");
            Lnew8_Manager.instance.realTime += 5;
            Lnew8_Manager.instance.delayBlue += 5;
            activated.SetActive(true);
            rotateCollectible.rikasCollected -= 15;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PSuccess.SetActive(true);
            ShopM.SetActive(false);
            buy.interactable = false;

            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0, (bool success) => { });
            }
            // rikaS_Count tracks the total amount spent and is saved on its own under "RikaSpent".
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

    /// <summary>
    /// Costs 20 and adds one stored power-up. Unlike BuyTIMO, the button stays usable, so several
    /// can be stacked. Both new balances are saved before the panels switch.
    /// </summary>
    public void BuyTHIRDEYE()
    {
        if (rotateCollectible.rikasCollected >= 20)
        {
            Debug.Log("<color=green>purchaseDoneThirdEYE </color>");
            rotateCollectible.rikasCollected -= 20;
            rikasYouHaveCount++;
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
    /// Closes the result panel that a Buy method opened and returns to the shop; PurchaseFailed
    /// does the same for the failure panel.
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
