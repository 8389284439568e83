/*
 * Runs one level from bomb choice to result. Awake and Start read the player's bomb and boost
 * choices from PlayerPrefs to set the countdown lengths and route hints, then WaitToDropBomb
 * spawns the chosen bomb prefab at bomb1Pos. FixedUpdate polls shared static flags
 * (Lvl4Blast.hasExploded, L24RedZone1.inRedZone) and bombsSafeCount on every physics step,
 * switches to the game-over, detected or win screen, and sends a GameAnalytics progression event.
 * Every retry path stops the pending coroutines, destroys all objects tagged Bomb1, resets
 * counters and flags, and starts WaitToDropBomb again. Pause, hints, the blueprint and the timer
 * boost control play through Time.timeScale and real-time waits, and scene changes load
 * asynchronously behind a loading bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Level4Manager : MonoBehaviour
{

    public BombSpot_follow bombFollow;
    /// <summary>
    /// WaitToDropBomb spawns a bomb only while this is false, and the code only ever sets it
    /// to false.
    /// </summary>
    bool Iscreated1;
    public GameObject won;
    public GameObject BombSpot;
    [Header("SFX")]
    public AudioSource HrespawnSFX;
    [Header("Bombs")]
    public GameObject freeBomb;
    public GameObject freeBomb2;//BluePrint bomb
    public GameObject blueBomb;//Timer +3
    public GameObject redBomb;//UltraLight
    public GameObject yellowBomb;//Yellow
    public GameObject singleTNTbomb;
    public GameObject doubleTNTbomb;
    public GameObject watermelonBomb;
    public GameObject BondamBomb;
    public Transform bomb1Pos;
    /// <summary>
    /// Each holds the last instance spawned from its prefab. Retries find bombs by the Bomb1 tag
    /// instead of through these references.
    /// </summary>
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
    /// Base value that delay gets back on each spawn unless the watermelon bomb is selected. The +5
    /// boost in Awake raises it too.
    /// </summary>
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static, so there is one value for all instances and other scripts can read or write it
    /// without a reference. FixedUpdate drives the alert visuals from it, and the explosion branch
    /// sets it back to delay.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake, so other scripts reach the most recently awakened manager through it.
    /// </summary>
    public static Level4Manager instance;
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
    public bool bombOneSafe;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public bool win1 = false;
    /// <summary>
    /// Set true by the win branch in FixedUpdate and cleared by most retry paths.
    /// </summary>
    public static bool twoBombsSafe;
    /// <summary>
    /// FixedUpdate starts the win sequence only when this is exactly 1. Every retry path sets it
    /// back to 0.
    /// </summary>
    public int bombsSafeCount; //to show win or not
    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;
    public GameObject adWarning;
    public int LeveltoLoad;
    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// While this or timeIncreaseClicked is true, OnApplicationPause does not open the pause menu.
    /// This keeps a background pause from breaking into the blueprint or boost flow.
    /// </summary>
    public static bool bPrintClicked;
    /// <summary>
    /// Once true, Update shows both timer buttons as "Used" and disables them on every frame.
    /// </summary>
    public static bool timeIncreaseClicked;
    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;
    [Header("Lbar")]//-------------------LOADING BAR---------------------
    public GameObject loadingBar;
    public Slider slider;
    private bool loadingDone;
    /// <summary>
    /// Holds the async load started by MM or loadLvl, so the same coroutine can set
    /// allowSceneActivation after its wait.
    /// </summary>
    private AsyncOperation operation;
    public GameObject timert;
    public int mainmenuScene;
    public GameObject Ready;
    public GameObject touchDisabler;
    /// <summary>
    /// Once true, every later WaitToDropBomb adds 3 seconds to the delays before spawning.
    /// </summary>
    bool timeSucess;

    #region Rating bomb
    public Level4RatingManager rm;
    #endregion
    /// <summary>
    /// True during the 3-second resume countdown in Pause(int). It blocks Escape from pausing again
    /// partway through.
    /// </summary>
    bool Isunpause;
    bool failHandled;
    bool winHandled;
    bool detectedHandled;
    public int secondBmbdropTime;
    private void Awake()
    {
        // Assigned before anything else so other scripts' Start methods can already use the static
        // instance.
        instance = this;
        AudioListener.volume = 1;
        StartCoroutine("WaitToShowUI");
        // The saved masterVolume replaces the 1 set two lines above. PlayerPrefs.GetFloat returns
        // 0 when the key has never been saved.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
        {
            countdown = delay;
        }

        // This check runs after the blue-bomb check. Its result is the one kept:
        // delayPUCHAKAYA for the watermelon bomb, otherwise delay unless the blue bomb is selected.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            countdown = delayPUCHAKAYA;
        }
        else if (PlayerPrefs.GetInt("blueBombselected") != 1)
        {
            countdown = delay;
        }
        bombsSafeCount = 0;

        // The +5 second boost runs after countdown was assigned, so it only changes values read
        // later. For example, with realTime 20 the next WaitToDropBomb sets delay = realTime = 25.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay += 5;
            delayBlue += 5;
            delayPUCHAKAYA += 5;
            realTime += 5;
            DrealTime += 5;



        }


    }
    // Start is called before the first frame update
    void Start()
    {
        // The blast counter restarts at 0 on every scene load. Retries then increment it.
        Ads_Punish.blastedTimes = 0;

        #region Rating bomb
        // Both branches hide the three rating panels and enable rm, so the rating manager starts
        // clean whatever RateLvl4.Islvl4 holds.
        if (RateLvl4.Islvl4)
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
        #endregion

        // Shows the route hint that matches the selected bomb. WaitToDropBomb repeats these checks
        // with else branches, which also hide the hints that no longer apply after a respawn.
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
        // BB mirrors whether the BONDAM bomb is selected. It is static, so any script can read it.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }
        // The collectible count starts from the saved RikaSaved value.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        bombsSafeCount = 0;
        // Started by name so that StopCoroutine("WaitToDropBomb") in the retry paths can cancel
        // this same coroutine.
        StartCoroutine("WaitToDropBomb", 1);
        lvl9.twoBombsSafe = false;
        // Opens the analytics progression under Level_Name. The Fail and Complete events in
        // FixedUpdate use the same name, so all three group together.
        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, Level_Name);


    }

    public static bool Onebombsafe = false;
    // Update is called once per frame
    void Update()
    {

        // Runs every frame, so the buttons follow the static flag even when another script changes
        // it.
        if (timeIncreaseClicked)
        {
            TimerTxT1.text = "Used";
            TimerTxT2.text = "Used";
            TimerButton1.interactable = false;
            TimerButton2.interactable = false;

        }
        else
        {
            TimerButton1.interactable = true;
            TimerButton2.interactable = true;
            TimerTxT1.text = "Activate";
            TimerTxT2.text = "Activate";
        }


        // Escape (also the Android back button) pauses, except after the bomb exploded or while
        // the resume countdown is running.
        if (!Lvl4Blast.hasExploded)
        {
            if (Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
            {

                Pause();

            }
        }




    }



    private void FixedUpdate()
    {
        // Red alert from 5 seconds down. For example, a countdown of 4.2 shows the red image, sets
        // the animator's alert flag and hides the black image.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }
        // Exact float comparison with the int delay. It matches right after countdown has been set
        // to delay, as the explosion branch below does, and that switches the visuals back to
        // normal.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }

        // This block runs on every physics step while hasExploded stays true. Each step it hides
        // the controls; waitGO and the Fail event happen once, until a retry path sets the flag
        // back to false.
        if (Lvl4Blast.hasExploded)
        {
            bombFollow.enabled = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            Lvl4Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            // Tells the current bomb it is no longer on the ground.
            Lvl4Bomb.instance.onGround = false;
            BombSpot.SetActive(false);
            if (!failHandled)
                StartCoroutine("waitGO", 1);
            hintMenu.SetActive(false);
            // Setting countdown back to delay makes the equality check above turn off the red
            // alert on the next step.
            countdown = delay;
            if (!failHandled)
                GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);
            failHandled = true;
        }
        else
        {
            failHandled = false;
        }
        // Detection by the red zone takes the same teardown path as an explosion but shows
        // Detected through waitGODetected. It does not reset countdown. The teardown repeats on
        // every step while inRedZone stays true; waitGODetected and the Fail event happen once.
        if (L24RedZone1.inRedZone)
        {
            bombFollow.enabled = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            BombSpot.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;
            Lvl4Bomb.instance.onGround = false;
            if (!detectedHandled)
                StartCoroutine("waitGODetected", 1);
            hintMenu.SetActive(false);
            if (!detectedHandled)
                GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);
            detectedHandled = true;
        }
        else
        {
            detectedHandled = false;
        }

        // offRikaSFX clears rikaTouched straight away, so each pickup enables the sound once
        // instead of starting a coroutine on every step.
        if (rotateCollectible.rikaTouched)//rikas get
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }
        // Disables case touch handling once caseChecklvl9 reports success, as long as nothing has
        // exploded and the case is not being touched.
        if (!Lvl4Blast.hasExploded && !case_touch.caseTouched && caseChecklvl9.Casebombsucess)
        {
            case_touch.instance.enabled = false;
        }
        // Win branch. bombsSafeCount stays 1 until a retry, so this block also repeats every step;
        // WIN_delay, the count and the Complete event happen once. For example, with Bomb_Count 1
        // the step lowers it to 0 and updates the text.
        if (bombsSafeCount == 1)
        {
            bombFollow.enabled = false;
            twoBombsSafe = true;
            // Stops a bomb drop that is still pending, so no new bomb spawns on the win screen.
            StopCoroutine("WaitToDropBomb");
            Lvl4Blast.blastSound = true;
            Lvl4Bomb.instance.onGround = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            if (!winHandled)
                StartCoroutine("WIN_delay", 1);
            if (!winHandled)
                Bomb_Count_Display.Instance.Bomb_Count--;
            BombSpot.SetActive(false);
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            if (!winHandled)
                GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, Level_Name);
            winHandled = true;
        }
        else
        {
            winHandled = false;
        }
    }

    /// <summary>
    /// Waits 0.5 seconds of scaled time, so a pause (timeScale 0) holds back the win panel and the
    /// touch blocker.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }
    /// <summary>
    /// Sets timeScale almost to zero and waits in real time for at least one frame. It then clears
    /// the shop's GranadaAdClicked flag and hands over to hintpausewait, which ends in a full
    /// freeze.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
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
    /// Freezes the game, closes the hint and game-over panels, and shows the blueprint image. The
    /// actual freeze comes from hintpausewait after 1 real second.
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
    /// The loop checks Time.realtimeSinceStartup, which ignores timeScale, so the 1-second wait
    /// ends while the game is almost stopped. It then sets timeScale to exactly 0.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 0f;
    }
    /// <summary>
    /// After 1 real second, applies the same timer boost as IncreaseTime: 3 seconds added to delay
    /// and delayBlue. It then freezes through hintpausewait until CloseTimerSucess resumes.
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
        delay += 3;
        delayBlue += 3;
        StartCoroutine(hintpausewait(1));
    }

    /// <summary>
    /// Scaled-time wait. The game-over panel appears 1 second after the explosion, and touches are
    /// blocked once it does.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }
    IEnumerator waitGODetected()
    {

        yield return new WaitForSeconds(1f);
        Detected.SetActive(true);
        touchDisabler.SetActive(true);
    }
    /// <summary>
    /// Restart after a game over. Both coroutines are stopped first, so no late panel or bomb spawn
    /// lands after the reset. hasExploded is cleared before WaitToDropBomb restarts, which ends the
    /// explosion branch in FixedUpdate. closeBPGO and closeTimerSucessGO also call this.
    /// </summary>
    public void startAfterGOver()
    {
        L24Cam.retryClicked = true;
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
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
        Lvl4Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// Same reset as startAfterGOver, but for the detection screen: it stops waitGODetected and
    /// hides Detected.
    /// </summary>
    public void startAfterDetected()
    {
        L24Cam.retryClicked = true;
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bombsSafeCount = 0;
        twoBombsSafe = false;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        Lvl4Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// Same reset as startAfterGOver, but leaves L24Cam.retryClicked unchanged.
    /// </summary>
    public void startAfterGOverLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        Lvl4Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// Resets after detection like startAfterDetected, but stops waitGO and leaves
    /// L24Cam.retryClicked unchanged.
    /// </summary>
    public void startAfterDetectedLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bombsSafeCount = 0;
        twoBombsSafe = false;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        Lvl4Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Retry button. It counts a blast in Ads_Punish.blastedTimes, resets the transparency
    /// animation, and hides the win and rating panels before resetting counters and respawning.
    /// </summary>
    public void retry()
    {
        L24Cam.retryClicked = true;
        // This count is per scene, because Start resets it to 0.
        Ads_Punish.blastedTimes++;
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        Level4RatingManager.instance.welldonePanel.SetActive(false);
        Level4RatingManager.instance.awesomePanel.SetActive(false);
        Level4RatingManager.instance.nicePanel.SetActive(false);
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        Lvl4Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// Same as retry, but leaves the transparency animation and the rating panels as they are.
    /// </summary>
    public void retryLib()
    {
        L24Cam.retryClicked = true;
        Ads_Punish.blastedTimes++;
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        Lvl4Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// WIN method
    /// </summary>
    public void WINretry()//Win restart
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        fan12.forcep = false;
        fan13.forcep = false;
        Level4RatingManager.instance.welldonePanel.SetActive(false);
        Level4RatingManager.instance.awesomePanel.SetActive(false);
        Level4RatingManager.instance.nicePanel.SetActive(false);
        caseCheckGarage.Casebombsucess = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        Lvl4Success.instance.bomb1sucess = false;
        Lvl4Blast.hasExploded = false;
        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// Shorter win restart. Only the awesome rating panel is hidden, and twoBombsSafe is cleared.
    /// </summary>
    public void WINretryLib()//Win restart
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        foreach (GameObject oneBomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(oneBomb);
        }
        Level4RatingManager.instance.awesomePanel.SetActive(false);
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        Lvl4Blast.hasExploded = false;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// The flag is cleared before the wait, so FixedUpdate does not start another copy on the next
    /// step. The sound source is switched off 1 second later.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }

    /// <summary>
    /// The case-success flags are static and outlive the scene, so they are cleared before loading
    /// scene index LeveltoLoad.
    /// </summary>
    public void NextLevel4()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;


        StartCoroutine(loadLvl(LeveltoLoad));

    }
    #region 7cons
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        sucessIndicator.instance.bomb1sucess = true;
    }
    #endregion

    /// <summary>
    /// Hides the bomb start effect 2 seconds after a spawn.
    /// </summary>
    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
    }
    public static bool BB=false;
    /// <summary>
    /// Level name sent with every analytics progression event from this manager.
    /// </summary>
    [SerializeField]
    string Level_Name;

    /// <summary>
    /// Prepares and spawns one bomb. It shows the spot, hides the rating panels, syncs the hints
    /// with the selected bomb, and recomputes delay before spawning.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {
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
        // Order matters: delay first gets its base, then the boost adds 3, then the blue bomb
        // overrides it. For example, with realTime 20, delayBlue 25, timeSucess true and blue
        // selected: delay goes 20, then 23, delayBlue becomes 28, and delay ends at 28.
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
        // delay is rebuilt above on every drop, so the boost's +3 is added once; delayBlue already
        // carries it from hintTimerpause.
        if (timeSucess)
        {
            delay += 3;
        }

        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }

        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }
            // Writes PlayerPrefs to disk on each spawn.
            PlayerPrefs.Save();
        // offBsfx hides the start effect after 1 second, before waitfx's 2-second timer.
        StartCoroutine("offBsfx");

        if (!Iscreated1)
        {
            yield return new WaitForSeconds(0f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            // When several selection flags are 1, the first match in this chain wins: blue, red,
            // yellow, freeBomb2, single TNT, double TNT, watermelon, BONDAM. With none set, the
            // free bomb spawns. For example, red and yellow both set gives the red bomb.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("redBombselected") == 1)
            {
                redBombClone = Instantiate(redBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
            {
                yellowBombClone = Instantiate(yellowBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
            {
                freeBomb2Clone = Instantiate(freeBomb2, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            {
                singleTNTBombClone = Instantiate(singleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            {
                doubleTNTBombClone = Instantiate(doubleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
            {
                waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);
                BB = true;
            }
            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            // bombFollow is enabled only once a bomb exists. The fail and win branches in
            // FixedUpdate disable it again.
            bombFollow.enabled = true;
            StartCoroutine("waitfx");
        }

    }

    /// <summary>
    /// Scaled-time wait, so the UI bar appears 1.8 seconds into the level.
    /// </summary>
    IEnumerator WaitToShowUI()
    {

        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);

    }
    /// <summary>
    /// Hides the ad warning 5 seconds of scaled time after the coroutine starts.
    /// </summary>
    IEnumerator hideAdWarning()
    {

        yield return new WaitForSeconds(5f);
        adWarning.SetActive(false);

    }
    public void showRewarded()
    {
    }

    /// <summary>
    /// timeScale 0 also stops scaled-time coroutines such as WIN_delay and waitGO until play
    /// resumes. The shop panels are closed so only the pause menu takes input.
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
    /// Unity calls this with true when the app loses focus or goes to the background. The pause
    /// menu opens only if no explosion, boost, blueprint or tutorial is showing.
    /// </summary>
    private void OnApplicationPause(bool _bool)
    {

        if (_bool == true && !Lvl4Blast.hasExploded && _bool == true && !timeIncreaseClicked && !bPrintClicked)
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
    /// Resumes through a 3-second Ready countdown instead of at once. Pause(3) keeps the game
    /// almost frozen until the countdown ends.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);

    }
    /// <summary>
    /// Waits 3 real seconds with timeScale almost zero, so the player sees Ready before the bomb
    /// moves. It then sets timeScale to 1, restores the controls and clears Isunpause.
    /// </summary>
    IEnumerator Pause(int p)
    {
        Isunpause = true;

        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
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
    /// Changes the listener volume only and saves nothing, so the next Awake loads masterVolume
    /// again.
    /// </summary>
    public void Mute()
    {
        AudioListener.volume = 0;
        unmute.SetActive(true);
    }
    public void unMute()
    {
        AudioListener.volume = 1;

        unmute.SetActive(false);
    }

    /// <summary>
    /// timeScale must be 1 before MM starts, because MM waits with scaled WaitForSeconds, which
    /// would never finish at timeScale 0.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;

        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar, starts the async load 1 second later, and sets allowSceneActivation 4
    /// seconds after that.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);



        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// Same as NextLevel4: clears the static case flags, then loads LeveltoLoad.
    /// </summary>
    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));

    }

    /// <summary>
    /// Same timing as MM, but for the given build index.
    /// </summary>
    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(sceneIndex);



        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// Opens the hint menu with the game fully frozen and touches blocked. CloseHintMenu undoes all
    /// of this.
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
    /// Sets the flag first, so a background pause during the blueprint does not open the pause
    /// menu.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(0));
    }
    /// <summary>
    /// Adds 3 seconds now and sets timeSucess, which makes every later WaitToDropBomb add 3 more.
    /// For example, delay 20 becomes 23 now. On the next drop delay starts again from realTime and
    /// gets +3.
    /// </summary>
    public void IncreaseTime()
    {
        timeSucess = true;
        timerIncreasedPanel.SetActive(true);
        timeIncreaseClicked = true;
        hintMenu.SetActive(false);
        GOver.SetActive(false);
        delay += 3;
        delayBlue += 3;
        timeIncreaseClicked = true;
        bPrintClicked = false;
    }
    /// <summary>
    /// After an explosion, closing the blueprint restarts the level (closeBPGO). Otherwise play
    /// resumes (closeBP). Both show the Ready countdown first.
    /// </summary>
    public void CloseBP()
    {
        if (Lvl4Blast.hasExploded)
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
    /// Same 3-second real-time countdown as Pause(int). It then clears bPrintClicked, so pausing on
    /// app focus loss works again.
    /// </summary>
    IEnumerator closeBP(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
        touchDisabler.SetActive(false);
    }
    /// <summary>
    /// After the countdown, calls startAfterGOver to clear the exploded bomb and spawn a new one.
    /// </summary>
    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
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
    /// Chooses between restarting and resuming the same way as CloseBP, after the timer-boost panel
    /// closes.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (Lvl4Blast.hasExploded)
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
    /// Resumes play after 3 real seconds with the controls restored. timeIncreaseClicked stays
    /// true, so the boost buttons stay disabled.
    /// </summary>
    IEnumerator closeTimerSucess(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(false);

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);

    }
    /// <summary>
    /// Restarts the level through startAfterGOver after the countdown, so the boosted delay applies
    /// to the new bomb.
    /// </summary>
    IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(false);

        startAfterGOver();

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);

    }
    /// <summary>
    /// Scaled 1-second wait, so a pause right after a spawn also delays hiding the start effect.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1f);

        bombStartFx.SetActive(false);
    }
}
