/*
 * Runs one level: on load it reads the bomb chosen in the shop from PlayerPrefs, picks the
 * countdown length for that bomb and spawns the matching prefab at bomb1Pos through the
 * WaitToDropBomb coroutine. FixedUpdate then watches shared static flags, mainly
 * L5Blast.hasExploded and bombsSafeCount, to switch between playing, game-over and win screens,
 * and it reports Start, Fail and Complete progression events to GameAnalytics. The retry methods
 * all follow one order: stop pending coroutines, destroy every object tagged Bomb1, restore the
 * bomb counter and buttons, clear hasExploded, then start a new drop. Pause, hint, blueprint and
 * extra-time screens freeze play through Time.timeScale and time their own "Ready" countdowns in
 * real time, because scaled waits would not finish while the game is frozen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;
public class L5Manager : MonoBehaviour
{
    /// <summary>
    /// Enabled while a bomb is in play, and disabled on a blast or a win so it stops following.
    /// </summary>
    public BombSpot_follow Bombfollow;
    /// <summary>
    /// Private and only ever assigned false, so the spawn block in WaitToDropBomb runs on every
    /// call.
    /// </summary>
    bool Iscreated1;
    public GameObject won;
    public GameObject BombSpot;

    [Header("SFX")]
    //bomb sfx
    public AudioSource HrespawnSFX;

    [Header("Bombs")]
    public GameObject freeBomb;
    public GameObject freeBomb2;
    public GameObject blueBomb;
    public GameObject redBomb;
    public GameObject yellowBomb;
    public GameObject singleTNTbomb;
    public GameObject doubleTNTbomb;
    public GameObject watermelonBomb;
    public GameObject BondamBomb;
    public Transform bomb1Pos;
    GameObject freeBombClone;
    GameObject freeBomb2Clone;
    GameObject blueBombClone;
    GameObject redBombClone;
    GameObject yellowBombClone;
    GameObject singleTNTBombClone;
    GameObject doubleTNTBombClone;
    GameObject waterMelonbombClone;
    GameObject BondamBombClone;

    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int delayPUCHAKAYA;
    /// <summary>
    /// Base length copied into delay at each drop when the watermelon bomb isn't selected, so
    /// seconds added to realTime reach every later drop.
    /// </summary>
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static so other classes can share the running timer; at 5 or less, FixedUpdate switches the
    /// display to the red alert.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake; it points to the most recently loaded manager.
    /// </summary>
    public static L5Manager instance;
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;

    [Header("UI")]
    public GameObject pauseMenuB;
    public GameObject pauseMenu;
    public GameObject retryB;
    public GameObject ThirdEye;
    public GameObject AdB;
    public GameObject unmute;
    public GameObject GOver;
    public GameObject Detected;
    public static bool Onebombsafe = false;
    public bool bombOneSafe;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public bool win1;
    /// <summary>
    /// Set true on a win and cleared by the retry methods.
    /// </summary>
    public static bool twoBombsSafe;
    public int bombsSafeCount;
    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;
    public int LeveltoLoad;
    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// While true, sending the app to the background does not open the pause menu, so the blueprint
    /// screen keeps its own frozen state.
    /// </summary>
    public static bool bPrintClicked;
    /// <summary>
    /// Drives the timer buttons in Update: true shows "Used" and disables them. closeTimerSucess
    /// and closeTimerSucessGO set it back to false.
    /// </summary>
    public static bool timeIncreaseClicked;

    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;

    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    AsyncOperation operation;
    public int mainmenuScene;

    public GameObject Ready;
    public GameObject touchDisabler;
    /// <summary>
    /// Once the extra-time flow sets this, every later WaitToDropBomb call adds 3 seconds again to
    /// the timer lengths.
    /// </summary>
    bool timeSucess;
    public L5RatingManager rm;
    /// <summary>
    /// True during the three-second resume countdown, so Escape cannot reopen the pause menu
    /// partway through it.
    /// </summary>
    bool Isunpause;
    bool failHandled;
    bool winHandled;
    public int secondBmbdropTime;

    [SerializeField]
    private string Level_Name;


    private void Awake() 
    {
        // Set first so that other objects' Start methods can reach this manager.
        instance = this;
        AudioListener.volume = 1f;
        StartCoroutine("WaitToShowUI");
        // The global listener volume comes from the saved master volume; when the key is missing,
        // PlayerPrefs.GetFloat returns 0, which mutes the level.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
        // countdown is chosen before the +5 bonus below is applied, so it does not include the
        // bonus; for example, with delay 20 and the bonus active, countdown starts at 20 while
        // delay becomes 25.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
        {
            countdown = delay;
        }
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            countdown = delayPUCHAKAYA;
        }
        else
        {
            countdown = delay;
        }

        bombsSafeCount = 0;
        // The saved +5 seconds bonus raises every base length once per scene load, including
        // realTime, which WaitToDropBomb later copies into delay.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay = delay + 5;
            delayBlue = delayBlue + 5;
            delayPUCHAKAYA = delayPUCHAKAYA + 5;
            realTime = realTime + 5;
            DrealTime = DrealTime + 5;
        }
    }
    
    void Start()
    {
        // The retry counter starts from zero on each scene load; retry and retryLib raise it.
        Ads_Punish.blastedTimes = 0;

        
        // Both branches do the same work: they hide all three rating panels and enable the rating
        // manager.
        if (RateL5.Islvl5)
        {
            rm.awesomePanel.SetActive(false);
            rm.welldonePanel.SetActive(false);
            rm.nicePanel.SetActive(false);
            Debug.Log("DONEKAMAN");
            rm.enabled = true;
        }
        else
        {
            rm.awesomePanel.SetActive(false);
            rm.welldonePanel.SetActive(false);
            rm.nicePanel.SetActive(false);
            Debug.Log("DONEKAMAN2");
            rm.enabled = true;
        }

        

        // The hint panels shown here are set again, on or off, by each WaitToDropBomb call.
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singlewayHINT.SetActive(true);
        }
        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doublewayHINT.SetActive(true);
        }
        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(true);
        }
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        // BB is static, so it is set explicitly each time to clear a value left over from an
        // earlier scene.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }
        // Loads the saved collectible count into the shared static counter.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        bombsSafeCount = 0;
        // First bomb drop. Retries start the same coroutine by name, so
        // StopCoroutine("WaitToDropBomb") can cancel it.
        StartCoroutine("WaitToDropBomb", 1);
        lvl9.twoBombsSafe = false;

        // Pairs with the Fail event on a blast and the Complete event on a win, all logged under
        // Level_Name.
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);

    }

    void Update() 
    {
        // Runs every frame, so the button text and state always follow the static flag, whichever
        // code set it.
        if (timeIncreaseClicked)
        {
            TimerTxT1.text = "Used";
            TimerTxT2.text = "Used";
            TimerButton1.interactable = false;
            TimerButton2.interactable = false;
        }
        if (!timeIncreaseClicked)
        {
            TimerButton1.interactable = true;
            TimerButton2.interactable = true;
            TimerTxT1.text = "Activate";
            TimerTxT2.text = "Activate";
        }

        //On Escape Button
        if (!L5Blast.hasExploded)
        {
            // Escape opens the pause menu only before a blast, and not during the resume countdown
            // started by Unpause.
            if (Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
            {
                Pause();
            }
        }
    }
    
    void FixedUpdate()
    {
        
        // The two checks have no else between them. At 5 seconds or less, the red alert image and
        // animation show; an exact match with delay, as after the reset in the blast branch,
        // restores the black image. Because countdown is a float compared with an int, a value
        // such as 19.5 matches neither check and leaves the display as it is.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert",  true);
            imgBlack.enabled = false;
        }
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert",  false);
        }
        // Runs on every physics step while hasExploded stays true; only the restart methods clear
        // it. It hides the in-play buttons and the bomb spot, turns on the blast sounds, and shows
        // the game-over panel one second later through waitGO, which starts and sends Fail once.
        if (L5Blast.hasExploded)
        {
            Bombfollow.enabled = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            BombSpot.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;

            L5Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;

            L5Bomb.instance.onGround = false;


            if (!failHandled)
                StartCoroutine("waitGO", 1);
            hintMenu.SetActive(false); 
            // Resetting countdown to delay lets the check above bring back the black timer image.
            countdown = delay;

            if (!failHandled)
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            failHandled = true;
        }
        else
        {
            failHandled = false;
        }

        // offRikaSFX clears rikaTouched at once, so the sound starts only once per touch.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }
        
        if (!L5Blast.hasExploded && !case_touch.caseTouched && caseChecklvl9.Casebombsucess )
        {
            case_touch.instance.enabled = false;
        }
        // One safe bomb wins this level. The in-play controls are hidden and the win panel follows
        // half a second later; WINretry stops that delay if the player restarts first.
        if (bombsSafeCount == 1 ) 
        {
            Bombfollow.enabled = false;
            BombSpot.SetActive(false); 
            twoBombsSafe = true;
            StopCoroutine("WaitToDropBomb");
            L5Blast.blastSound = true;
            L5Bomb.instance.onGround = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            
            if (!winHandled)
                StartCoroutine("WIN_delay", 1);
            // The bomb counter drops by one, once a win, and is clamped at zero; the label is
            // rewritten here only in the clamped case.
            if (!winHandled)
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            if (!winHandled)
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
            winHandled = true;
        }
        else
        {
            winHandled = false;
        }
        
    }

    /// <summary>
    /// Uses scaled time, so the win panel appears only while time is running.
    /// </summary>
    IEnumerator WIN_delay()
    {

        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Waits about one frame in real time, clears the shop's ad flag, then hands over to
    /// hintpausewait, which freezes the game after one more second.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        // A tiny but non-zero timeScale is set and the wait is measured with realtimeSinceStartup,
        // because a scaled wait would barely advance. The loop yields once per frame until the
        // real time has passed.
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        ShopManager.instance.GranadaAdClicked = false;
        StartCoroutine(hintpausewait(1));
    }
    /// <summary>
    /// Freezes time, then after about one frame shows the blueprint image in place of the hint and
    /// game-over panels, and freezes fully through hintpausewait. CloseBP is the way out of this
    /// state.
    /// </summary>
    IEnumerator hintpause(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }

        hintMenu.SetActive(false);
        GOver.SetActive(false);
        showBluePrintIMG.SetActive(true);
        StartCoroutine(hintpausewait(1));
        
    }
    
    /// <summary>
    /// Keeps time nearly stopped for one real second, then stops it fully at timeScale 0; only a
    /// later close coroutine sets it back to 1.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 00;
    }

    /// <summary>
    /// Has the same extra-time effect as IncreaseTime, but applies it after a one-second real-time
    /// wait and follows it with a full freeze.
    /// </summary>
    IEnumerator hintTimerpause(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }

        timeSucess = true;
        timerIncreasedPanel.SetActive(true);
        timeIncreaseClicked = true;
        hintMenu.SetActive(false);
        GOver.SetActive(false);
        // Adds 3 seconds for the current round, and timeSucess makes WaitToDropBomb add 3 more at
        // each later drop; for example, realTime 20 gives delay 23 at the next drop.
        delay = delay+3;
        delayBlue = delayBlue+3;
        StartCoroutine(hintpausewait(1));
    }



    /// <summary>
    /// Waits one second of scaled time after the blast, then shows game over and blocks touches.
    /// </summary>
    IEnumerator waitGO() 
    {
        yield return new WaitForSeconds(1);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }

    IEnumerator waitGODetected()
    {
        yield return new WaitForSeconds(1);
        Detected.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Restarts the level after game over, and the order of steps matters. waitGO is stopped so a
    /// pending game-over panel does not appear over the new round. Old bombs are destroyed before a
    /// new one is spawned at bomb1Pos. hasExploded is cleared before the drop so that FixedUpdate
    /// leaves the blast branch.
    /// </summary>
    public void startAfterGOver()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }
        
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        // The bomb counter returns to its starting value, undoing the decrements made by wins.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
        
    }
    /// <summary>
    /// Same reset as startAfterGOver, but for the detected screen and its own delayed coroutine.
    /// </summary>
    public void startAfterDetected()
    {
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }
    
    
    /// <summary>
    /// Same steps as startAfterGOver.
    /// </summary>
    public void startAfterGOverLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }
    /// <summary>
    /// Same reset steps, ending with the detected screen hidden.
    /// </summary>
    public void startAfterDetectedLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }

    /// <summary>
    /// Restart from the in-play retry button. It counts the retry in Ads_Punish.blastedTimes, hides
    /// the rating panels and the win panel, and sets up a fresh drop in the same order as the
    /// game-over restarts.
    /// </summary>
    public void retry()
    {
        Ads_Punish.blastedTimes++;
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }

        L5RatingManager.instance.welldonePanel.SetActive(false);
        L5RatingManager.instance.awesomePanel.SetActive(false);
        L5RatingManager.instance.nicePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    
    /// <summary>
    /// Same as retry, without the transparency animation and the rating panels.
    /// </summary>
    public void retryLib()
    {
        Ads_Punish.blastedTimes++;
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }


    /// <summary>
    /// Restart from the win screen. WIN_delay is stopped so a win panel still pending from the last
    /// round cannot appear after the reset, and the success flags are cleared so the new round does
    /// not start already won.
    /// </summary>
    public void WINretry()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
             
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        fan12.forcep = false;
        fan13.forcep = false;

        L5RatingManager.instance.welldonePanel.SetActive(false);
        L5RatingManager.instance.awesomePanel.SetActive(false);
        L5RatingManager.instance.nicePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        caseCheckGarage.Casebombsucess = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        L5Success.instance.bomb1sucess = false;
        L5Blast.hasExploded = false;
        bombsSafeCount = 0;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// A shorter win-screen restart: only the awesome rating panel is hidden, and the fan and
    /// success flags are left as they are.
    /// </summary>
    public void WINretryLib()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        foreach (GameObject gameObj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(gameObj);
        }

        L5RatingManager.instance.awesomePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        L5Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }

    /// <summary>
    /// The flag is cleared before the wait so that FixedUpdate, which checks it every step, starts
    /// this coroutine only once per touch; the sound is turned off one second later.
    /// </summary>
    IEnumerator offRikaSFX()
    {

        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }

    /// <summary>
    /// True while the BONDAM bomb is selected; Start and WaitToDropBomb set it.
    /// </summary>
    public static bool BB;

    /// <summary>
    /// Static success flags survive scene loads, so they are cleared before the next level is
    /// loaded.
    /// </summary>
    public void NextLevel4()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;

        StartCoroutine(loadLvl(LeveltoLoad));
    }

    IEnumerator wait() 
    {
        yield return new WaitForSeconds(0.5f);
        sucessIndicator.instance.bomb1sucess = true;
    }

    /// <summary>
    /// Hides the spawn effect two seconds after a bomb appears.
    /// </summary>
    IEnumerator waitfx() 
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
    }


   
    // Bomb creator/ Initiator

    

    

    public IEnumerator WaitToDropBomb()
    {
        // Sets up and spawns the selected bomb for one round. Each call resets the bomb spot, the
        // rating panels and the hint panels for the chosen bomb, rebuilds delay for that bomb,
        // then instantiates exactly one prefab at bomb1Pos. Callers stop it by name before
        // restarting it, so two drops never overlap.
        BombSpot.SetActive(true);
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
        
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singlewayHINT.SetActive(true);
        }
        else
        {
            singlewayHINT.SetActive(false);
        }
        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doublewayHINT.SetActive(true);
        }
        else
        {
            doublewayHINT.SetActive(false);
        }
        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(true);
        }
        else
        {
            exitHINT.SetActive(false);
        }
        // delay is rebuilt from a base value each round rather than added to, so an earlier
        // round's value does not carry over; the +3 below then applies once per call.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        else
        {
            delay = realTime;
        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Worked example: realTime 20 with timeSucess true gives delay 23. With the blue bomb
        // selected, delay is then replaced by delayBlue, which already carries the bonus.
        if (timeSucess)
        {
            delay = delay + 3;
        }
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }
        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }
        PlayerPrefs.Save();
        // Hides the spawn effect after one second, earlier than waitfx below does.
        StartCoroutine("offBsfx");
        if (!Iscreated1)
        {

            // A zero-second wait still yields once, so the spawn happens at least one frame after
            // the call.
            yield return new WaitForSeconds(0f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            // The checks run in a fixed order and only the first selected bomb is spawned; for
            // example, with both the red and watermelon flags set to 1, the red bomb appears. When
            // no flag is 1, the free bomb is the default.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            else if (PlayerPrefs.GetInt("redBombselected") == 1)
            {
                redBombClone = Instantiate(redBomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
            {
                yellowBombClone = Instantiate(yellowBomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
            {
                freeBomb2Clone = Instantiate(freeBomb2, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            {
                singleTNTBombClone = Instantiate(singleTNTbomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            {
                doubleTNTBombClone = Instantiate(doubleTNTbomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
            {
                waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);

            }
            else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
                BB = true;
            }
            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.transform.position, bomb1Pos.transform.rotation);
            }
            // The follower is enabled only after the new bomb exists.
            Bombfollow.enabled = true;
            StartCoroutine("waitfx");
        }
    }




    /// <summary>
    /// Shows the UI bar 1.8 seconds of scaled time after Awake starts this coroutine.
    /// </summary>
    IEnumerator WaitToShowUI() 
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }


    IEnumerator hideAdWarning() 
    {
        yield return new WaitForSeconds(5);   
    }

    public void showRewarded()
    {
    }
    /// <summary>
    /// Stops time fully, shows the pause menu, hides the in-play buttons and the hint, game-over
    /// and shop panels, and blocks touches until Unpause's countdown ends.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenu.SetActive(true);
        uiSfx.enabled = true;
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        ThirdEye.SetActive(false);
        AdB.SetActive(false);
        touchDisabler.SetActive(true);
        hintMenu.SetActive(false);
        GOver.SetActive(false);
        ShopManager.instance.bombShop.SetActive(false);
        ShopManager.instance.bombShopN.SetActive(false);
        ShopManager.instance.bombShopL.SetActive(false);
    }


    /// <summary>
    /// Sending the app to the background opens the pause menu only during live play. It does not do
    /// so after a blast, while the extra-time or blueprint flows hold their own frozen state, or
    /// while a tutorial is showing.
    /// </summary>
    private void OnApplicationPause(bool _bool)
    {
        if (_bool == true && !L5Blast.hasExploded && _bool == true && !timeIncreaseClicked && !bPrintClicked)
        {
            if (!TutorialShow.OnTutorialShowing)
            {
                print("paused");
                Pause();
            }
        }
        else
        {
            print("resumed");
        }
    }



    /// <summary>
    /// Resumes in two stages: the pause menu closes and "Ready" shows at once, then play resumes
    /// after the three-second real-time wait in the Pause(int) overload.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }
    /// <summary>
    /// This overload is chosen by its argument, and unlike Pause() it resumes play. The wait uses
    /// real time because timeScale is nearly zero, and Isunpause guards Escape for the whole wait.
    /// </summary>
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        uiSfx.enabled = false;
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
        Isunpause = false;
    }


    /// <summary>
    /// Changes only the live listener volume and saves nothing, so the next scene's Awake reloads
    /// the saved master volume.
    /// </summary>
    public void Mute() 
    {
        AudioListener.volume = 00;
        unmute.SetActive(true);
    }

    public void unMute() 
    {
        AudioListener.volume = 1;
        unmute.SetActive(false);
    }

    /// <summary>
    /// timeScale goes back to 1 first, because MM waits in scaled time and those waits would not
    /// finish while the game is paused.
    /// </summary>
    public void Mainmenu() 
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar, waits one second, starts the async load, waits four more seconds,
    /// then allows the new scene to activate.
    /// </summary>
    IEnumerator MM(int mainmenuScene) 
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4);
         

        operation.allowSceneActivation = true;
    }
    /// <summary>
    /// Same as NextLevel4.
    /// </summary>
    public void NextLevel() 
    {

        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }


    /// <summary>
    /// Same timing as MM: one second before the load starts and four seconds after it. Both waits
    /// use scaled time.
    /// </summary>
    IEnumerator loadLvl(int sceneIndex) 
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1);

        operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4);
        operation.allowSceneActivation = true;
    }

    
    /// <summary>
    /// Freezes time and blocks touches while the hint menu is open; CloseHintMenu undoes each of
    /// these steps.
    /// </summary>
    public void showHINTMenu()
    {
        uiSfx.enabled = true;
        hintMenu.SetActive(true);
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        ThirdEye.SetActive(false);
        AdB.SetActive(false);
        Time.timeScale = 0;
        touchDisabler.SetActive(true);

       
    }
    public void CloseHintMenu()
    {
        uiSfx.enabled = false;
        hintMenu.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Time.timeScale = 1;
        touchDisabler.SetActive(false);
    }
    /// <summary>
    /// The flag is set first so that OnApplicationPause cannot open the pause menu over the
    /// blueprint.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(0));
        
    }

    /// <summary>
    /// Does not change timeScale; when called from the hint menu, time stays frozen from
    /// showHINTMenu until CloseTimerSucess restores it. The timer buttons read "Used" until a close
    /// coroutine clears timeIncreaseClicked.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        timeSucess = true;
        timerIncreasedPanel.SetActive(true);
        timeIncreaseClicked = true;
        hintMenu.SetActive(false);
        GOver.SetActive(false);
        delay = delay + 3;
        delayBlue = delayBlue + 3;
    }
    /// <summary>
    /// After a blast, closing the blueprint leads to a full restart through startAfterGOver;
    /// otherwise play resumes where it stopped. Both paths wait three real seconds with "Ready"
    /// showing.
    /// </summary>
    public void CloseBP()
    {
        if (L5Blast.hasExploded)
        {
            showBluePrintIMG.SetActive(false);
            Ready.SetActive(true);
            StartCoroutine(closeBPGO(3));
        }
        else
        {
        showBluePrintIMG.SetActive(false);
        Ready.SetActive(true);
        StartCoroutine(closeBP(3));
        }
        
    }
    /// <summary>
    /// Resumes play after three real seconds and clears bPrintClicked, so sending the app to the
    /// background pauses the game again.
    /// </summary>
    IEnumerator closeBP(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Like closeBP, but restarts the round with startAfterGOver after the wait. timeScale is set
    /// to 1 first so the scaled waits in the new round can run.
    /// </summary>
    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        startAfterGOver();
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
    }


    /// <summary>
    /// Mirrors CloseBP for the extra-time panel: it restarts after a blast and resumes otherwise.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (L5Blast.hasExploded)
        {
            timerIncreasedPanel.SetActive(false);
            Ready.SetActive(true);
            StartCoroutine(closeTimerSucessGO(3));
        }
        else
        {
            timerIncreasedPanel.SetActive(false);
            Ready.SetActive(true);
            StartCoroutine(closeTimerSucess(3));
        }
    }
    /// <summary>
    /// Clearing timeIncreaseClicked here makes Update show "Activate" again and re-enable the timer
    /// buttons.
    /// </summary>
    IEnumerator closeTimerSucess(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        timeIncreaseClicked = false;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Restart version of closeTimerSucess, going through startAfterGOver.
    /// </summary>
    IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        startAfterGOver();
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        timeIncreaseClicked = false;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Each drop starts this to hide the spawn effect after one second of scaled time.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false);
    }

}
