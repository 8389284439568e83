/*
 * Spends collected gems (rotateCollectible.rikasCollected) in two shop purchases and runs a timed
 * camera reveal. BuyTIMO costs 15 gems and adds 5 to two Lvl31Manager values. BuyTHIRDEYE costs 20
 * gems and adds a charge to the static rikasYouHaveCount. ActivateThirdEye spends a charge,
 * freezes time and starts the camera animation, then the wait coroutine shows DeaButton.
 * DeActivateThirdEye runs wait2, which restores the main camera and time. Update polls the charge
 * count every frame to show or hide the eye UI and the activate button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class lvl31powerManager : MonoBehaviour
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
    private bool paused;


    [Header("UI")]
    public GameObject hintB;
    public GameObject retryB;
    public GameObject pauseB;
    public GameObject worldSpace;


    [Header("TIMO")]
    public GameObject activated;
    /// <summary>
    /// Static, so every instance shares it and it outlives scene loads until Start reloads it from
    /// "TimoSaved".
    /// </summary>
    public static int rikasYouHaveCount;
    public Text rikasYouHaveText;
    public Button buy;

    [Header("Third Eye PowerUp")]
    public int haveThirdEye = 1;



    void Start()
    {
        // GetInt returns 0 for a key never saved, so a first run starts with no charges.
        rikasYouHaveCount = PlayerPrefs.GetInt("TimoSaved");
        rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
       
    }


    private void OnApplicationPause(bool _bool)
    {
        if(_bool)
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

         // A count at or below 0 is clamped to 0 and the activate button is hidden. The eye UI is
         // also hidden by the check below.
         if (rikasYouHaveCount <=0)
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
        // The button shows only at timeScale 1, so it stays hidden during the reveal, which sets
        // timeScale to 0. Any other scale leaves it as it was.
        if (rikasYouHaveCount >= 1 && Time.timeScale == 1)
        {
            ActButton.SetActive(true);
        }
        if (rikasYouHaveCount >= 1 && Time.timeScale == 0)
        {
            ActButton.SetActive(false);
        }

    }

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
        CamAnim.SetBool("Iscam", true);
        // Frozen time stops scaled waits, which is why wait, wait2 and Sounds use
        // WaitForSecondsRealtime.
        Time.timeScale = 0f;
        StartCoroutine("wait");

        // Each activation spends one charge, e.g. 2 becomes 1 and is stored under "TimoSaved" for
        // the next Start.
        rikasYouHaveCount -- ;
        rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
        PlayerPrefs.SetInt("TimoSaved", rikasYouHaveCount);

        if (Social.localUser.authenticated)
        {

            // A progress of 100 marks the achievement complete. The callback result is not used.
            Social.ReportProgress("ACHIEVEMENT_ID_THIRD_EYE", 100.0f, (bool success) =>
            {
            });
        }
    }

    public void DeActivateThirdEye()
    {
        DeaButton.SetActive(false);
        au.enabled = true;
        splash.SetActive(true);
        StartCoroutine("wait2");
        
        CamAnim.SetBool("Iscam", false);
    }


    /// <summary>
    /// One real-time second after activation, this shows the deactivate button, starts the sound
    /// cutoff and swaps the splash for the world-space view.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSecondsRealtime(1f);
        DeaButton.SetActive(true);
        StartCoroutine("Sounds");
        splash.SetActive(false);
        worldSpace.SetActive(true);

    }
    /// <summary>
    /// Resets the main camera's orthographic size and colour blend, resumes time at 1, and re-shows
    /// the buttons that ActivateThirdEye hid.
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
    /// Lets the AudioSource play for one real-time second before disabling it. Both activation and
    /// deactivation start it.
    /// </summary>
    IEnumerator Sounds()
    {
        yield return new WaitForSecondsRealtime(1f);
        au.enabled = false;
    }

    public void BuyTIMO()
    {

        // For example, 20 gems leave 5, saved as "RikaSaved", and RikaSpent grows by 15.
        if (rotateCollectible.rikasCollected >= 15)
        {
            Debug.Log("<color=green>purchaseDone </color>");

            Lvl31Manager.instance.realTime += 5;
            Lvl31Manager.instance.delayBlue += 5;

            activated.SetActive(true);
            rotateCollectible.rikasCollected -= 15;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.Save();
            PSuccess.SetActive(true);
            ShopM.SetActive(false);
            // The button stays disabled while this controller exists, so this item can be bought
            // once per load.
            buy.interactable = false;

            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_TIMO", 100.0f, (bool success) =>
                {

                });
            }

            ShopManager.rikaS_Count += 15;
            PlayerPrefs.SetInt ("RikaSpent",ShopManager.rikaS_Count);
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

        // Both the new charge count and the remaining gems are saved before the success panel
        // opens.
        if (rotateCollectible.rikasCollected >= 20)
        {
            Debug.Log("<color=green>purchaseDoneThirdEYE </color>");

            rotateCollectible.rikasCollected -= 20;
            rikasYouHaveCount ++;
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
    /// Closes the result panel and returns to the shop. PurchaseFailed does the same for the
    /// failure panel.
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
