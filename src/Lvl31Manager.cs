/*
 * Runs one level's bomb round from spawn to outcome. Each round starts in WaitToDropBomb, which
 * works out the countdown length and the bomb prefab from PlayerPrefs selection keys, spawns the
 * bomb at bomb1Pos and turns on the follow behaviour. FixedUpdate then polls static flags owned by
 * other classes (explosion, red zone, collectible touch) and bombsSafeCount to show the fail,
 * detected or win screens and send GameAnalytics progression events. Every restart method follows
 * the same order: stop pending coroutines by name, destroy all objects tagged Bomb1, restore the
 * HUD and bomb count, clear the outcome flags, then start WaitToDropBomb again. Pause and the
 * helper panels freeze play through Time.timeScale and wait on real time, so their coroutines
 * still finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds scene references set in the Inspector. Many fields are static, so other scripts can read
/// level state without a reference to this component.
/// </summary>
public class Lvl31Manager : MonoBehaviour
{
    /// <summary>
    /// Enabled after each spawn and disabled on explosion or win, so the bomb spot stops tracking
    /// once the round has ended.
    /// </summary>
    public BombSpot_follow Bombfollow;

    /// <summary>
    /// Gate for the spawn block in WaitToDropBomb; that block runs only while this is false.
    /// </summary>
    private bool Iscreated1;

    public GameObject won;

    /// <summary>
    /// Shown at the start of every round and hidden on explosion, detection and win.
    /// </summary>
    public GameObject BombSpot;

    [Header("SFX")]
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

    /// <summary>
    /// Every bomb prefab spawns at this transform's position and rotation.
    /// </summary>
    public Transform bomb1Pos;

    /// <summary>
    /// Holds the last spawned instance. The restart methods remove bombs by the Bomb1 tag, not
    /// through these clone fields.
    /// </summary>
    private GameObject freeBombClone;

    private GameObject freeBomb2Clone;

    private GameObject blueBombClone;

    private GameObject redBombClone;

    private GameObject yellowBombClone;

    private GameObject singleTNTBombClone;

    private GameObject doubleTNTBombClone;

    private GameObject waterMelonbombClone;

    private GameObject BondamBombClone;

    [Header("TIMER")]
    public int delay;

    /// <summary>
    /// Round length for the blue bomb. It is applied last in WaitToDropBomb, so it overrides every
    /// other choice of delay.
    /// </summary>
    public int delayBlue;

    public int delayPUCHAKAYA;

    /// <summary>
    /// Base length copied into delay each round when the watermelon bomb is not selected.
    /// </summary>
    public int realTime;

    public int DrealTime;

    public int adwatchNtimer;

    /// <summary>
    /// Static, so other scripts share one timer. FixedUpdate switches to the red alert display once
    /// it reaches 5 or less.
    /// </summary>
    public static float countdown;

    /// <summary>
    /// Set in Awake to the most recent manager, so other scripts can reach it without a reference.
    /// </summary>
    public static Lvl31Manager instance;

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
    public static bool Onebombsafe = false;

    /// <summary>
    /// Static. It is set in the win branch of FixedUpdate and cleared by most restart methods.
    /// </summary>
    public static bool twoBombsSafe;

    /// <summary>
    /// Win trigger: FixedUpdate starts the win sequence while this equals exactly 1. Awake, Start
    /// and every restart method reset it to 0.
    /// </summary>
    public int bombsSafeCount;

    /// <summary>
    /// Update rewrites these buttons and labels every frame from timeIncreaseClicked, so the
    /// extra-time offer shows as used once it has been taken.
    /// </summary>
    public Button TimerButton1;

    public Button TimerButton2;

    public Text TimerTxT1;

    public Text TimerTxT2;

    public GameObject adWarning;

    /// <summary>
    /// Build index loaded by NextLevel and NextLevel4.
    /// </summary>
    public int LeveltoLoad;

    public GameObject hintMenu;

    public GameObject showBluePrintIMG;

    public GameObject timerIncreasedPanel;

    /// <summary>
    /// Static. While true, OnApplicationPause does not open the pause menu. It is set by
    /// showBluePrint and cleared when the blueprint closes or IncreaseTime runs.
    /// </summary>
    public static bool bPrintClicked;

    /// <summary>
    /// Static and never set back to false in this class. While true, it disables the timer buttons
    /// and stops backgrounding from opening the pause menu.
    /// </summary>
    public static bool timeIncreaseClicked;

    [Header("SFX")]
    public AudioSource rikaSFX;

    public AudioSource uiSfx;

    [Header("Lbar")]
    public GameObject loadingBar;

    public Slider slider;

    private bool loadingDone;

    private AsyncOperation operation;

    public GameObject timert;

    /// <summary>
    /// Build index loaded by the Mainmenu button.
    /// </summary>
    public int mainmenuScene;

    public GameObject Ready;

    /// <summary>
    /// Overlay that is on while a menu, outcome screen or resume countdown is showing, and off
    /// again when play continues.
    /// </summary>
    public GameObject touchDisabler;

    /// <summary>
    /// Set once extra time has been granted. While it is true, every WaitToDropBomb call adds 3
    /// more seconds to the delays.
    /// </summary>
    private bool timeSucess;

    private bool explodeHandled;

    private bool detectedHandled;

    private bool winHandled;

    public Lvl31RatingManager rm;

    /// <summary>
    /// True during the three-second resume countdown, so Escape cannot reopen the pause menu
    /// partway through it.
    /// </summary>
    private bool Isunpause;

    public int secondBmbdropTime;

    /// <summary>
    /// Static flag that mirrors whether the BONDAM bomb is selected. Start and WaitToDropBomb keep
    /// it in step with PlayerPrefs.
    /// </summary>
    public static bool BB;

    [SerializeField]
    private string Level_Name;

    private void Awake()
    {
        // Assigned first, so scripts that read instance in their own Start find this manager.
        instance = this;
        AudioListener.volume = 1f;
        StartCoroutine("WaitToShowUI");
        // This replaces the volume set two lines up, so the saved value wins. PlayerPrefs.GetFloat
        // returns 0 when the key was never saved.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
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
        else if (PlayerPrefs.GetInt("blueBombselected") != 1)
        {
            countdown = delay;
        }
        bombsSafeCount = 0;
        // The +5 second bonus is added after countdown is set, so it reaches the timer only when
        // delay or realTime is later copied into it. Example: delay 20 gives countdown 20 here,
        // then delay becomes 25.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay += 5;
            delayBlue += 5;
            delayPUCHAKAYA += 5;
            realTime += 5;
            DrealTime += 5;
        }
    }

    private void Start()
    {
        // Counts retries in this level. retry and retryLib increment it from this zero.
        Ads_Punish.blastedTimes = 0;
        // Both branches hide the three rating panels and enable the rating manager; only the log
        // text differs.
        if (RateL5.Islvl5)
        {
            rm.awesomePanel.SetActive(value: false);
            rm.welldonePanel.SetActive(value: false);
            rm.nicePanel.SetActive(value: false);
            Debug.Log("DONEKAMAN");
            rm.enabled = true;
        }
        else
        {
            rm.awesomePanel.SetActive(value: false);
            rm.welldonePanel.SetActive(value: false);
            rm.nicePanel.SetActive(value: false);
            Debug.Log("DONEKAMAN2");
            rm.enabled = true;
        }
        // Switches on the hint object for the chosen bomb. WaitToDropBomb later also switches
        // hints off for bombs that are not selected.
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singlewayHINT.SetActive(value: true);
        }
        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doublewayHINT.SetActive(value: true);
        }
        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(value: true);
        }
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        // Static fields keep their value across scene loads, so BB is set again from the selection
        // key at every level start.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }
        // Restores the collected count from the PlayerPrefs key RikaSaved.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        bombsSafeCount = 0;
        // Started by name, so the StopCoroutine("WaitToDropBomb") calls in the restart methods can
        // cancel it. Unity stops a coroutine by name only if it was started with its string name.
        StartCoroutine("WaitToDropBomb", 1);
        lvl9.twoBombsSafe = false;
        // Analytics Start event. FixedUpdate later sends Fail or Complete under the same
        // Level_Name.
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }

    private void Update()
    {
        // Runs every frame, so the buttons reflect the static flag even when another script
        // changes it.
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
        // Escape, which is the Android back button, opens pause only while the bomb is intact and
        // no resume countdown is running.
        if (!lvl31Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();
        }
    }

    private void FixedUpdate()
    {
        // These checks run on each physics step. FixedUpdate does not run while Time.timeScale is
        // 0, so outcomes raised by other scripts during a full pause are handled only after play
        // resumes. At 5 seconds or less, the red image and alert animation replace the black
        // image.
        if (countdown <= 5f)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", value: true);
            imgBlack.enabled = false;
        }
        // Exact float match, true only right after countdown has been reset to delay. For example,
        // with delay 20, countdown set to 20.0 restores the black timer.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", value: false);
        }
        // Explosion failure. The flag stays set until a restart method clears it, so this block
        // runs again on every physics step until then; the Fail event and the waitGO start happen
        // once per round.
        if (lvl31Blast.hasExploded)
        {
            Bombfollow.enabled = false;
            pauseMenuB.SetActive(value: false);
            retryB.SetActive(value: false);
            ThirdEye.SetActive(value: false);
            AdB.SetActive(value: false);
            BombSpot.SetActive(value: false);
            bombStartFx.SetActive(value: false);
            HrespawnSFX.enabled = true;
            lvl31Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            lvl31Bomb.instance.onGround = false;
            if (!explodeHandled)
            {
                StartCoroutine("waitGO", 1);
            }
            hintMenu.SetActive(value: false);
            timert.SetActive(value: false);
            // Resets the timer to the current round length for the next attempt.
            countdown = delay;
            if (!explodeHandled)
            {
                explodeHandled = true;
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            }
        }
        // Detection failure driven by redZone1.inRedZone. It runs again each step until
        // startAfterDetected or startAfterDetectedLib clears the flag.
        if (redZone1.inRedZone)
        {
            pauseMenuB.SetActive(value: false);
            retryB.SetActive(value: false);
            ThirdEye.SetActive(value: false);
            AdB.SetActive(value: false);
            BombSpot.SetActive(value: false);
            bombStartFx.SetActive(value: false);
            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;
            lvl31Bomb.instance.onGround = false;
            hintMenu.SetActive(value: false);
            if (!detectedHandled)
            {
                detectedHandled = true;
                StartCoroutine("waitGODetected", 1);
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            }
        }
        // offRikaSFX clears rikaTouched straight away, so one touch starts the sound once.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }
        // Win branch, taken while bombsSafeCount equals 1. It stops WaitToDropBomb so no new bomb
        // spawns, and WIN_delay shows the win screen half a second later.
        if (bombsSafeCount == 1)
        {
            Bombfollow.enabled = false;
            twoBombsSafe = true;
            StopCoroutine("WaitToDropBomb");
            lvl31Blast.blastSound = true;
            lvl31Bomb.instance.onGround = false;
            pauseMenuB.SetActive(value: false);
            retryB.SetActive(value: false);
            ThirdEye.SetActive(value: false);
            AdB.SetActive(value: false);
            BombSpot.SetActive(value: false);
            if (!winHandled)
            {
                winHandled = true;
                StartCoroutine("WIN_delay", 1);
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
            }
        }
    }

    private IEnumerator Granadapause(int p)
    {
        // A near-zero time scale slows scaled time, while the loop measures realtimeSinceStartup,
        // so the length of the wait does not depend on the time scale.
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        // Clears the ad flag on ShopManager, then hands off to hintpausewait for the full freeze.
        ShopManager.instance.GranadaAdClicked = false;
        StartCoroutine(hintpausewait(1));
    }

    private IEnumerator hintpause(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        // Swaps the hint menu and game-over screen for the blueprint image, then hands off to
        // hintpausewait.
        hintMenu.SetActive(value: false);
        GOver.SetActive(value: false);
        showBluePrintIMG.SetActive(value: true);
        StartCoroutine(hintpausewait(1));
    }

    private IEnumerator hintpausewait(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        // After one real second the game stops fully. CloseBP or CloseTimerSucess restore
        // timeScale 1 after their own countdown.
        Time.timeScale = 0f;
    }

    private IEnumerator hintTimerpause(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        // Marks extra time as granted. Through timeSucess, every later WaitToDropBomb adds 3 more
        // seconds on top of the 3 added below.
        timeSucess = true;
        timerIncreasedPanel.SetActive(value: true);
        timeIncreaseClicked = true;
        hintMenu.SetActive(value: false);
        GOver.SetActive(value: false);
        // Example: delayBlue 25 becomes 28 here, and later rounds keep 28.
        // delay is rebuilt from realTime each round, so for delay only the WaitToDropBomb addition
        // counts.
        delay += 3;
        delayBlue += 3;
        StartCoroutine(hintpausewait(1));
    }

    private IEnumerator waitGO()
    {
        // WaitForSeconds uses scaled time, so the game-over screen appears one game second after
        // the blast.
        yield return new WaitForSeconds(1f);
        GOver.SetActive(value: true);
        touchDisabler.SetActive(value: true);
    }

    private IEnumerator waitGODetected()
    {
        yield return new WaitForSeconds(1f);
        Detected.SetActive(value: true);
        touchDisabler.SetActive(value: true);
    }

    public void startAfterGOver()
    {
        // Restart after an explosion. Both stops use the string form, which matches how these
        // coroutines were started. The tag search then removes every spawned bomb before a new one
        // drops.
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        // Restores the bomb count and its label to the level's original count.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(value: false);
        touchDisabler.SetActive(value: false);
        // Clearing hasExploded ends the repeating fail branch in FixedUpdate.
        lvl31Blast.hasExploded = false;
        timert.SetActive(value: true);
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void startAfterDetected()
    {
        // Cleared first, so FixedUpdate stops re-entering the detection branch. Unlike
        // startAfterGOver, this method does not reactivate timert.
        redZone1.inRedZone = false;
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        Detected.SetActive(value: false);
        touchDisabler.SetActive(value: false);
        lvl31Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void startAfterGOverLib()
    {
        // Follows startAfterGOver step by step, except for which class's hasExploded flag it
        // clears.
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(value: false);
        touchDisabler.SetActive(value: false);
        blast.hasExploded = false;
        timert.SetActive(value: true);
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void startAfterDetectedLib()
    {
        // Follows startAfterDetected and also stops a pending waitGO.
        StopCoroutine("waitGO");
        redZone1.inRedZone = false;
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        Detected.SetActive(value: false);
        touchDisabler.SetActive(value: false);
        lvl31Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void retry()
    {
        // Counts this retry toward Ads_Punish.blastedTimes, which Start resets to 0.
        Ads_Punish.blastedTimes++;
        // Resets the transparency animation before the new round.
        transparency.instance.anim.SetBool("Istrans", value: false);
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        // Hides any rating panel left over from an earlier win.
        Lvl31RatingManager.instance.welldonePanel.SetActive(value: false);
        Lvl31RatingManager.instance.awesomePanel.SetActive(value: false);
        Lvl31RatingManager.instance.nicePanel.SetActive(value: false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(value: false);
        lvl31Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void retryLib()
    {
        // Same sequence as retry, but it leaves the transparency animation and the rating panels
        // untouched.
        Ads_Punish.blastedTimes++;
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(value: false);
        lvl31Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void WINretry()
    {
        // Replay from the win screen. WIN_delay is stopped too, so a pending win screen cannot
        // appear over the new round.
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        // Resets the fan12 and fan13 forcep flags and the garage case flag, which an earlier round
        // may have left set.
        fan12.forcep = false;
        fan13.forcep = false;
        Lvl31RatingManager.instance.welldonePanel.SetActive(value: false);
        Lvl31RatingManager.instance.awesomePanel.SetActive(value: false);
        Lvl31RatingManager.instance.nicePanel.SetActive(value: false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        caseCheckGarage.Casebombsucess = false;
        won.SetActive(value: false);
        touchDisabler.SetActive(value: false);
        lvl31Blast.hasExploded = false;
        bombsSafeCount = 0;
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void WINretryLib()
    {
        // Lighter win replay that hides only the awesome rating panel.
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            UnityEngine.Object.Destroy(obj);
        }
        Lvl31RatingManager.instance.awesomePanel.SetActive(value: false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(value: false);
        touchDisabler.SetActive(value: false);
        lvl31Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    private IEnumerator offRikaSFX()
    {
        // Cleared before the wait, so FixedUpdate does not start this coroutine again on every
        // step of the second.
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        rikaSFX.enabled = false;
    }

    public void NextLevel4()
    {
        // The case-check success flags are static and would carry into the next scene, so they are
        // cleared before LeveltoLoad is loaded.
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    private IEnumerator wait()
    {
        // Raises sucessIndicator's bomb1sucess flag half a game second after starting.
        yield return new WaitForSeconds(0.5f);
        sucessIndicator.instance.bomb1sucess = true;
    }

    private IEnumerator waitfx()
    {
        // Hides the spawn effect two game seconds after the bomb appears.
        yield return new WaitForSeconds(2f);
        bombStartFx.SetActive(value: false);
    }

    public IEnumerator WaitToDropBomb()
    {
        // Starts one round: resets the board and hints, works out delay, then spawns the selected
        // bomb.
        BombSpot.SetActive(value: true);
        explodeHandled = false;
        detectedHandled = false;
        winHandled = false;
        rm.awesomePanel.SetActive(value: false);
        rm.welldonePanel.SetActive(value: false);
        rm.nicePanel.SetActive(value: false);
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singlewayHINT.SetActive(value: true);
        }
        else
        {
            singlewayHINT.SetActive(value: false);
        }
        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doublewayHINT.SetActive(value: true);
        }
        else
        {
            doublewayHINT.SetActive(value: false);
        }
        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(value: true);
        }
        else
        {
            exitHINT.SetActive(value: false);
        }
        // delay is rebuilt every round. It starts from realTime, or delayPUCHAKAYA for the
        // watermelon bomb, gains 3 if extra time was granted, and finally becomes delayBlue for
        // the blue bomb. Example: realTime 20, delayBlue currently 25, extra time taken: delay
        // becomes 23, then 28 if blue is selected.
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
        // delayBlue already got its 3 in hintTimerpause, and delayPUCHAKAYA gets it through delay
        // here, so each bomb gains the bonus once.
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
        // Writes PlayerPrefs to disk before the spawn.
        PlayerPrefs.Save();
        lvl31Blast.hasExploded = false;
        // offBsfx hides the start effect after one second; waitfx below hides it again two seconds
        // after the spawn.
        StartCoroutine("offBsfx");
        if (!Iscreated1)
        {
            // A zero-second wait still yields, so the spawn happens at least one frame after the
            // reset above.
            yield return new WaitForSeconds(0f);
            bombStartFx.SetActive(value: true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            // Selection keys are checked in a fixed priority: blue, red, yellow, free2, single
            // TNT, double TNT, watermelon, BONDAM. The first key equal to 1 wins and the free bomb
            // is the fallback, so one bomb spawns per round.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = UnityEngine.Object.Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("redBombselected") == 1)
            {
                redBombClone = UnityEngine.Object.Instantiate(redBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
            {
                yellowBombClone = UnityEngine.Object.Instantiate(yellowBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
            {
                freeBomb2Clone = UnityEngine.Object.Instantiate(freeBomb2, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            {
                singleTNTBombClone = UnityEngine.Object.Instantiate(singleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            {
                doubleTNTBombClone = UnityEngine.Object.Instantiate(doubleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
            {
                waterMelonbombClone = UnityEngine.Object.Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {
                BondamBombClone = UnityEngine.Object.Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);
                BB = true;
            }
            else
            {
                freeBombClone = UnityEngine.Object.Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            // Re-enabled here because the explosion and win branches turn the follow behaviour
            // off.
            Bombfollow.enabled = true;
            StartCoroutine("waitfx");
        }
    }

    private IEnumerator WaitToShowUI()
    {
        // Started in Awake, so the HUD bar appears 1.8 game seconds after the level loads.
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(value: true);
    }

    private IEnumerator hideAdWarning()
    {
        // Hides the ad warning five game seconds after this starts.
        yield return new WaitForSeconds(5f);
        adWarning.SetActive(value: false);
    }

    public void showRewarded()
    {
    }

    public void Pause()
    {
        // Stopping scaled time also halts FixedUpdate. The shop panels and the game-over screen
        // are hidden, so the pause menu is the only panel left open.
        Time.timeScale = 0f;
        pauseMenu.SetActive(value: true);
        uiSfx.enabled = true;
        pauseMenuB.SetActive(value: false);
        retryB.SetActive(value: false);
        ThirdEye.SetActive(value: false);
        AdB.SetActive(value: false);
        touchDisabler.SetActive(value: true);
        hintMenu.SetActive(value: false);
        GOver.SetActive(value: false);
        ShopManager.instance.bombShop.SetActive(value: false);
        ShopManager.instance.bombShopN.SetActive(value: false);
        ShopManager.instance.bombShopL.SetActive(value: false);
    }

    private void OnApplicationPause(bool _bool)
    {
        // When the app goes to the background with the bomb intact, no helper panel open and no
        // tutorial showing, the pause menu opens so the round does not carry on unseen. On return,
        // only a log line is written.
        if (_bool && !lvl31Blast.hasExploded && _bool && !timeIncreaseClicked && !bPrintClicked)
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

    public void Unpause()
    {
        // Shows the Ready overlay and resumes after a three-second real-time countdown rather than
        // at once.
        Ready.SetActive(value: true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(value: false);
    }

    private IEnumerator Pause(int p)
    {
        // Overload of Pause that serves as the resume countdown; its int argument is not read.
        // Isunpause blocks Escape until it finishes.
        Isunpause = true;
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(value: false);
        uiSfx.enabled = false;
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        touchDisabler.SetActive(value: false);
        Isunpause = false;
    }

    public void Mute()
    {
        // masterVolume is not written, so the next level's Awake restores the saved volume.
        AudioListener.volume = 0f;
        unmute.SetActive(value: true);
    }

    public void unMute()
    {
        AudioListener.volume = 1f;
        unmute.SetActive(value: false);
    }

    public void Mainmenu()
    {
        // Time must run again before MM starts, because its WaitForSeconds uses scaled time and
        // would never finish at timeScale 0.
        Time.timeScale = 1f;
        StartCoroutine(MM(mainmenuScene));
    }

    private IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(value: true);
        yield return new WaitForSeconds(1f);
        // The load starts one game second after the bar appears; allowSceneActivation is set to
        // true four game seconds later.
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }

    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    private IEnumerator loadLvl(int sceneIndex)
    {
        // Same timed loading sequence as MM, using the given build index.
        loadingBar.SetActive(value: true);
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }

    public void showHINTMenu()
    {
        uiSfx.enabled = true;
        hintMenu.SetActive(value: true);
        pauseMenuB.SetActive(value: false);
        retryB.SetActive(value: false);
        ThirdEye.SetActive(value: false);
        AdB.SetActive(value: false);
        // Freezing time also halts FixedUpdate, so the countdown checks stop while the hint menu
        // is open.
        Time.timeScale = 0f;
        touchDisabler.SetActive(value: true);
    }

    public void CloseHintMenu()
    {
        uiSfx.enabled = false;
        hintMenu.SetActive(value: false);
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        Time.timeScale = 1f;
        touchDisabler.SetActive(value: false);
    }

    public void showBluePrint()
    {
        // Set before the coroutine starts, so backgrounding the app while the blueprint is up does
        // not open the pause menu over it.
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }

    public void IncreaseTime()
    {
        // Update sees this flag from the next frame and disables both timer buttons.
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(0));
    }

    public void CloseBP()
    {
        // After an explosion, closing the blueprint goes through closeBPGO, which restarts the
        // round. Otherwise closeBP only resumes play.
        if (lvl31Blast.hasExploded)
        {
            showBluePrintIMG.SetActive(value: false);
            Ready.SetActive(value: true);
            StartCoroutine(closeBPGO(3));
        }
        else
        {
            showBluePrintIMG.SetActive(value: false);
            Ready.SetActive(value: true);
            StartCoroutine(closeBP(3));
        }
    }

    private IEnumerator closeBP(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(value: false);
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        bPrintClicked = false;
        touchDisabler.SetActive(value: false);
    }

    private IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(value: false);
        // Restarts the round once time runs again, so the bomb respawns with the current delay.
        startAfterGOver();
        touchDisabler.SetActive(value: false);
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        bPrintClicked = false;
    }

    public void CloseTimerSucess()
    {
        // Same split as CloseBP: restart the round if the bomb has already exploded, otherwise
        // just resume.
        if (lvl31Blast.hasExploded)
        {
            timerIncreasedPanel.SetActive(value: false);
            Ready.SetActive(value: true);
            StartCoroutine(closeTimerSucessGO(3));
        }
        else
        {
            timerIncreasedPanel.SetActive(value: false);
            Ready.SetActive(value: true);
            StartCoroutine(closeTimerSucess(3));
        }
    }

    private IEnumerator closeTimerSucess(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        // Play resumes only after three real seconds, while the Ready overlay is showing.
        Time.timeScale = 1f;
        Ready.SetActive(value: false);
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
        touchDisabler.SetActive(value: false);
    }

    private IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = 1E-05f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1f;
        Ready.SetActive(value: false);
        // Restarts the round after the countdown, so the granted extra time applies to the new
        // bomb.
        startAfterGOver();
        touchDisabler.SetActive(value: false);
        pauseMenuB.SetActive(value: true);
        retryB.SetActive(value: true);
        ThirdEye.SetActive(value: true);
        AdB.SetActive(value: true);
    }

    private IEnumerator WIN_delay()
    {
        // The half-second wait lets the end-of-round effects play before the win screen and touch
        // blocker appear.
        yield return new WaitForSeconds(0.5f);
        won.SetActive(value: true);
        touchDisabler.SetActive(value: true);
    }

    private IEnumerator offBsfx()
    {
        // Hides the start effect one game second after the round begins.
        yield return new WaitForSeconds(1f);
        bombStartFx.SetActive(value: false);
    }
}
