/*
 * Runs one two-bomb level: the player's saved bomb choice in PlayerPrefs decides which prefab pair
 * is spawned at bomb1Pos and bomb2Pos, and the saved time options decide the countdown length.
 * WaitToDropBomb drops the first bomb and starts WaitToDropBomb2 for the second. FixedUpdate then
 * polls bombsSafeCount and the static lvl9Blast.hasExploded flag to choose between the win screen
 * and the game-over screen. Retry and continue methods clear every Bomb1-tagged object, reset the
 * counters and shared statics, and restart the drop coroutine. Pause, hint, blueprint and
 * time-bonus flows freeze the game through Time.timeScale and real-time waits, and scene changes
 * go through an async load behind a loading bar.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using GameAnalyticsSDK;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class lvl9 : MonoBehaviour
{
    /// <summary>
    /// Only ever assigned false, so the drop block in WaitToDropBomb runs on
    /// every call.
    /// </summary>
    bool Iscreated1;


    /// <summary>
    /// Prefabs for the first bomb; exactly one is spawned per drop, chosen from the saved selection
    /// keys.
    /// </summary>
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
    public GameObject won;


  
    /// <summary>
    /// Spawn points: bomb1Pos takes the first bomb and bomb2Pos the second, or DUP, bomb.
    /// </summary>
    public Transform bomb1Pos;
    public Transform bomb2Pos;
    public GameObject BombSpot;
    public GameObject BombSpot1;

    /// <summary>
    /// Handles to the spawned first bombs; cleanup finds bombs by the Bomb1 tag, not through these
    /// fields.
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
    /// Base length that WaitToDropBomb resets delay to whenever the watermelon bomb is not
    /// selected.
    /// </summary>
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Shared remaining time, compared against 5 and against delay in FixedUpdate to switch the
    /// timer look; static, so it survives scene loads.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake so other scripts can reach the live controller as lvl9.instance.
    /// </summary>
    public static lvl9 instance;

    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("SFX")]
    public AudioSource HrespawnSFX;
    [Header("BombStartFx")]
    public GameObject bombStartFx;
    public GameObject bombStartFx1;

    [Header("UI")]
    public GameObject pauseMenuB;
	public GameObject pauseMenu;
    public GameObject retryB;
    public GameObject ThirdEye;
    public GameObject AdB;
    public GameObject unmute;
    public GameObject GOver;
    public bool bombOneSafe = false;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
	public bool win1 ;
    /// <summary>
    /// Static win flag; each retry path sets it back to false.
    /// </summary>
    public static bool twoBombsSafe;
    /// <summary>
    /// Number of bombs that have reached safety; FixedUpdate wins the level when it equals 2, and
    /// every retry path resets it to 0.
    /// </summary>
    public int bombsSafeCount;

    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;

    [Header("Dup bombs")]
    public GameObject freeBombDUP;
    public GameObject freeBomb2DUP;
    public GameObject blueBombDUP;
    public GameObject redBombDUP;
    public GameObject yellowBombDUP;
    public GameObject singleTNTbombDUP;
    public GameObject doubleTNTbombDUP;
    public GameObject watermelonBombDUP;
    public GameObject BondamBombDUP;
    GameObject freeBombCloneDUP;
    GameObject freeBomb2CloneDUP;
    GameObject blueBombCloneDUP;
    GameObject redBombCloneDUP;
    GameObject yellowBombCloneDUP;
    GameObject singleTNTBombCloneDUP;
    GameObject doubleTNTBombCloneDUP;
    GameObject waterMelonbombCloneDUP;
    GameObject BondamBombCloneDUP;

    public GameObject adWarning;

    /// <summary>
    /// Build index that NextLevel and NextLevel4 load.
    /// </summary>
    public int LeveltoLoad;

    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;

    /// <summary>
    /// Static flags marking an open blueprint or time-bonus flow; OnApplicationPause checks them so
    /// it does not open the pause menu over those panels.
    /// </summary>
    public static bool bPrintClicked;
    public static bool timeIncreaseClicked;

    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;

    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone = false;
    /// <summary>
    /// Handle of the running async scene load, shared by MM and loadLvl.
    /// </summary>
    AsyncOperation operation;
    public int mainmenuScene;
    public GameObject Ready;
    public GameObject touchDisabler;

    /// <summary>
    /// Set once the time bonus is granted; every later drop adds 3 seconds to delay while it stays
    /// true.
    /// </summary>
    bool timeSucess = false;
    bool timeBonusAdded = false;

    public ratingManagerLvl9 rm;

    public ratingLib rl;


    /// <summary>
    /// Runs before Start: registers the instance, schedules the UI bar, then picks the starting
    /// countdown and applies the +5 second bonus to every base delay.
    /// </summary>
    void Awake()
    {
        instance = this;
        AudioListener.volume = 1f;
        StartCoroutine("WaitToShowUI");

        // Replaces the volume set just above with the saved masterVolume preference.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
        {
            countdown = delay;
        }

        // This check runs after the blue-bomb check and assigns countdown in both branches, so it
        // decides the final starting value.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            countdown = delayPUCHAKAYA;
        }
        else
        {
            countdown = delay;
        }

        bombsSafeCount = 0;

        // With the +5 bonus active, all five base times grow by 5, for example a realTime of 20
        // becomes 25.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay += 5;
            delayBlue += 5;
            delayPUCHAKAYA += 5;
            realTime += 5;
            DrealTime += 5;
        }
    }
	/// <summary>
	/// Restores Time.timeScale to 1 before loading, because MM waits with scaled WaitForSeconds,
	/// which would never finish while the game is paused.
	/// </summary>
	public void Mainmenu()
    {

		lvl9Blast.hasExploded = false;
        lvl9Blast1.hasExploded = false;
        Time.timeScale = 1f;
		StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Clears the static explosion flags, which would otherwise carry into the next scene, then
    /// shows the bar, waits 1 second, starts the async load and allows activation 4 seconds later.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
		lvl9Blast.hasExploded = false;
        lvl9Blast1.hasExploded = false;
        loadingBar.SetActive(true);
		yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
		yield return new WaitForSeconds(4f);
		operation.allowSceneActivation = true;
         
	}

    /// <summary>
    /// Resets the blast counter, enables the rating component that fits rate16.Islvl16 with its
    /// panels hidden, shows hints for the selected bomb, syncs BB, then starts the first drop and
    /// logs the Start progression event.
    /// </summary>
    void Start()
    {
        Ads_Punish.blastedTimes = 0;
        // Only one of the two rating components, rl or rm, is enabled for this session.
        if (rate16.Islvl16)
        {
            rl.awesomePanel.SetActive(false);
            rl.welldonePanel.SetActive(false);
            rl.nicePanel.SetActive(false);
            Debug.Log("DONEKAMAN");
            rl.enabled = true;
        }
        else
        {
            rm.awesomePanel.SetActive(false);
            rm.welldonePanel.SetActive(false);
            rm.nicePanel.SetActive(false);
            Debug.Log("DONEKAMAN2");
            rm.enabled = true;
        }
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

        // Lets the watermelon bomb's longer time take effect before the first drop; WaitToDropBomb
        // sets delay again on each drop.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Loads the saved collectible count into the shared static on rotateCollectible.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        
        bombsSafeCount = 0;
        // Started by name so StopCoroutine("WaitToDropBomb") in the retry paths can cancel it;
        // Unity only stops string-started coroutines by their name.
        StartCoroutine("WaitToDropBomb", 1);
        twoBombsSafe = false;
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);

    }

    /// <summary>
    /// Refreshes the time-bonus buttons every frame from timeIncreaseClicked and opens the pause
    /// menu on Escape.
    /// </summary>
    void Update()
    {
      // Both bonus buttons show Used and stay disabled until closeTimerSucess or
      // closeTimerSucessGO clears timeIncreaseClicked.
      if(timeIncreaseClicked)
        {
            TimerTxT1.text = "Used";
            TimerTxT2.text = "Used" ;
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

        // Escape is ignored after an explosion and during the 3-second resume countdown, which
        // Isunpause marks.
        if (!lvl9Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && Isunpause==false)
        {
            Pause();
        }
    }

    [SerializeField]
    private string Level_Name;
    /// <summary>
    /// True while the Pause(int) resume countdown runs.
    /// </summary>
    bool Isunpause;
    bool winHandled;
    bool failHandled;
    /// <summary>
    /// Polls the shared win and blast state every physics step and drives the timer visuals, end
    /// screens and analytics from it.
    /// </summary>
    void FixedUpdate()
    {
        // Two safe bombs: stop both drop coroutines, hide the play buttons and both bomb spots,
        // show the win screen after a delay and report Complete.
        if (bombsSafeCount == 2 && !winHandled)
        {
            winHandled = true;
            twoBombsSafe = true;
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");
            lvl9Blast.blastSound = true;
            bomb1lvl9.instance.onGround = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            StartCoroutine("WIN_delay", 1);
            Debug.Log("two bombs went in");
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            Bomb_Count_Display.Instance.Bomb_Count--;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
        }
        else if (bombsSafeCount != 2)
        {
            winHandled = false;
        }
        // The displayed count is overwritten with bombsSafeCount on every step, before the
        // one-bomb adjustment below.
        Bomb_Count_Display.Instance.Bomb_Count = bombsSafeCount;

        // Trace with one safe bomb: the count is set to 1, decremented to 0, then clamped back to
        // 1 by the first check, so the label reads 1.
        if (bombsSafeCount == 1)
        {
            Bomb_Count_Display.Instance.Bomb_Count --;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 1)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 1;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count  = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count .ToString();
            }
        }
       

        // At 5 seconds or fewer the timer turns red and the animator's alert state turns on.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }

        // Exact float-to-int equality, so the black look returns only when countdown has been
        // reset to exactly delay, as the blast branch below does.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);

        }

        // Explosion path: hide all play controls, the timer and the bomb spots, reset countdown,
        // show game over after 1 second and report Fail.
        if (lvl9Blast.hasExploded && !failHandled)
        {
            failHandled = true;
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            Timer.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            lvl9Blast.blastSound = true;
            bomb1lvl9.instance.onGround = false;
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            countdown = delay;
            StartCoroutine("waitGO", 1);
            hintMenu.SetActive(false);
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }
        else if (!lvl9Blast.hasExploded)
        {
            failHandled = false;
        }

        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // Once the case check has succeeded with no explosion and no case touch, case touch input
        // is switched off; the retry paths enable it again.
        if (!lvl9Blast.hasExploded && !case_touch.caseTouched && caseChecklvl9.Casebombsucess)
        {
            case_touch.instance.enabled = false;

        }

    }

    /// <summary>
    /// Clears the shop's Granada ad flag after a very short real-time wait, then freezes the game
    /// through hintpausewait.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        // A near-zero time scale, rather than 0, keeps frames running while the game is
        // effectively stopped; the loop waits on realtimeSinceStartup because it ignores
        // timeScale.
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
    /// Opens the blueprint image: waits briefly in real time, hides the hint and game-over panels,
    /// shows the image, then freezes fully.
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
    /// After 1 real second at near-zero scale, sets timeScale to exactly 0, leaving the game paused
    /// until a close method restores it.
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
    /// Grants the time bonus after 1 real second: marks timeSucess and timeIncreaseClicked, shows
    /// the bonus panel and adds 3 to delay and delayBlue.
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

        // The next WaitToDropBomb recomputes delay from realTime or delayPUCHAKAYA and adds 3
        // again through timeSucess, for example 20 becomes 23.
        delay += 3;
        delayBlue += 3;
        StartCoroutine(hintpausewait(1));
    }

    /// <summary>
    /// Shows game over and blocks touches 1 scaled second after the blast.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1f);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);

    }

    /// <summary>
    /// Continue after game over: cancels the pending game-over and drop coroutines, removes every
    /// Bomb1-tagged object, restores the counters, flags and UI, and starts a new drop.
    /// </summary>
    public void startAfterGOver()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");

        // Clears every object tagged Bomb1 so the new drop starts on an empty field.
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        // OriginalCount restores the bomb counter shown before play began.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        caseChecklvl9.Casebombsucess = false;
        case_touch.instance.enabled = true;
        lvl9Blast.hasExploded = false;
        Timer.SetActive(true);
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Shows the win panel and blocks touches half a second after FixedUpdate detects two safe
    /// bombs.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Same as startAfterGOver, except that the caseChecklvl9 flag and case touch input are left as
    /// they are.
    /// </summary>
    public void startAfterGOverLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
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
        lvl9Blast.hasExploded = false;
        Timer.SetActive(true);
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Retry during play: counts the attempt in Ads_Punish.blastedTimes, cancels both drop
    /// coroutines, removes all Bomb1 objects, hides the rating panels and win screen, resets
    /// counters and case state, and drops again.
    /// </summary>
    public void retry()
    {
        Ads_Punish.blastedTimes++;
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        BombSpot.SetActive(false);
        BombSpot1.SetActive(false);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        ratingManagerLvl9.instance.welldonePanel.SetActive(false);
        ratingManagerLvl9.instance.awesomePanel.SetActive(false);
        ratingManagerLvl9.instance.nicePanel.SetActive(false);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        caseChecklvl9.Casebombsucess = false;
        case_touch.instance.enabled = true;
        lvl9Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Same as retry without the transparency animation, the rating panels or the case-state reset.
    /// </summary>
    public void retryLib()
    {
        Ads_Punish.blastedTimes++;
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        BombSpot.SetActive(false);
        BombSpot1.SetActive(false);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }
        
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        lvl9Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Retry from the win screen; it also stops a pending WIN_delay so the win panel cannot
    /// reappear after the reset, and unblocks touches.
    /// </summary>
    public void WINretry()
    {
        StopCoroutine("WIN_delay");
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        ratingManagerLvl9.instance.welldonePanel.SetActive(false);
        ratingManagerLvl9.instance.awesomePanel.SetActive(false);
        ratingManagerLvl9.instance.nicePanel.SetActive(false);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        caseChecklvl9.Casebombsucess = false;
        case_touch.instance.enabled = true;
        lvl9Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Win-screen retry without the transparency, rating-panel or case-state steps.
    /// </summary>
    public void WINretryLib()
    {
        StopCoroutine("WIN_delay");
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        lvl9Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }


    /// <summary>
    /// Clears the touch flag at once so FixedUpdate does not start this again every step, then
    /// mutes the collectible sound after 1 second.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        rikaSFX.enabled = false;
    }
	
	/// <summary>
	/// Marks the first bomb as a success on sucessIndicator half a second after being started.
	/// </summary>
	IEnumerator wait()
	{
      yield return new WaitForSeconds(0.5f);
      sucessIndicator.instance.bomb1sucess = true;
 	}
 	
	/// <summary>
	/// Hides the first bomb's start effect after 2 scaled seconds.
	/// </summary>
	IEnumerator waitfx()
	{
      yield return new WaitForSeconds(2f);
      bombStartFx.SetActive(false);
 	}

    /// <summary>
    /// Drops the first bomb: refreshes the hints, picks delay for the selected bomb and bonuses,
    /// spawns the first prefab at bomb1Pos, and starts the second drop.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {
        BombSpot.SetActive(true);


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

        // Each drop starts delay again from the base values, so changes left by an earlier round
        // do not build up here.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        else
        {
            delay = realTime;
        }

        if (timeSucess)
        {
            delay += 3;
            if (!timeBonusAdded)
            {
                delayPUCHAKAYA += 3;
                timeBonusAdded = true;
            }
        }

        // Runs after the bonus step, so a selected blue bomb uses delayBlue as its countdown.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }
        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }
        // Writes PlayerPrefs to disk before the bomb is spawned.
        PlayerPrefs.Save();
        lvl9Blast.hasExploded = false;
        // Started by name without being stored, so the retry paths do not stop it.
        StartCoroutine("offBsfx");

        if (!Iscreated1)
        {


            yield return new WaitForSeconds(0f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;

            Iscreated1 = false;

            // Priority order when several selection keys are 1: blue, red, yellow, freeBomb2,
            // single TNT, double TNT, watermelon, BONDAM; the plain free bomb is the fallback.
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
                delay = delayPUCHAKAYA;
            }
            else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
			StartCoroutine("waitfx");

            // Started by name so FixedUpdate and the retry paths can cancel the second drop before
            // it fires.
            StartCoroutine("WaitToDropBomb2");


        }


    }

    /// <summary>
    /// Waits secondBmbdropTime scaled seconds, shows the second spot and effect, then spawns the
    /// DUP prefab at bomb2Pos.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        yield return new WaitForSeconds(secondBmbdropTime);

        BombSpot1.SetActive(true);
        bombStartFx1.SetActive(true);
        StartCoroutine("offBsfx");
        // Uses the same priority order as the first drop, so both bombs are always the same type.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            blueBombCloneDUP = Instantiate(blueBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            redBombCloneDUP = Instantiate(redBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
        {
            yellowBombCloneDUP = Instantiate(yellowBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
        {
            freeBomb2CloneDUP = Instantiate(freeBomb2DUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singleTNTBombCloneDUP = Instantiate(singleTNTbombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doubleTNTBombCloneDUP = Instantiate(doubleTNTbombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            waterMelonbombCloneDUP = Instantiate(watermelonBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BondamBombCloneDUP = Instantiate(BondamBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
        else
        {
            freeBombCloneDUP = Instantiate(freeBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }



    }

    /// <summary>
    /// Shows the UI bar 1.8 scaled seconds after Awake.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }

    /// <summary>
    /// Hides the ad warning after 5 scaled seconds.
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
    /// Freezes the game completely, shows the pause menu with its sound, hides play controls, hint,
    /// game-over and shop panels, and blocks touches.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0.0f;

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
    /// When the app is sent to the background, opens the pause menu unless the level has exploded,
    /// a bonus or blueprint flow is open, or a tutorial is showing.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool && !lvl9Blast.hasExploded && !timeIncreaseClicked && !bPrintClicked)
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
    /// Calls the Pause(int) coroutine overload, not Pause(), and shows Ready during its countdown.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }

    /// <summary>
    /// Resume countdown: 3 real seconds at near-zero time scale, then normal speed, restored
    /// controls and touch input, and Escape enabled again.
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
    /// Mutes all audio and shows the unmute button; unMute restores full volume rather than the
    /// saved masterVolume.
    /// </summary>
    public void Mute()
    {

        AudioListener.volume = 0.0f;
        unmute.SetActive(true);

    }

    public void unMute()
    {
        AudioListener.volume = 1.0f;
        unmute.SetActive(false);
    }

    /// <summary>
    /// Clears the case-success statics of other levels, which would persist across scenes, then
    /// loads LeveltoLoad.
    /// </summary>
    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    public void NextLevel4()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;

        StartCoroutine(loadLvl(LeveltoLoad));
    }

    /// <summary>
    /// Uses scaled WaitForSeconds, so it does not finish while Time.timeScale is 0.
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
    /// Opens the hint menu, hides the play controls, stops time and blocks touches until
    /// CloseHintMenu.
    /// </summary>
    public void showHINTMenu()
    {
        uiSfx.enabled = true;
        hintMenu.SetActive(true);
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        ThirdEye.SetActive(false);
        AdB.SetActive(false);
        Time.timeScale = 0f;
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
    /// Marks the blueprint flow as open, which blocks the auto-pause in OnApplicationPause, then
    /// shows the image.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }

    /// <summary>
    /// Starts the time bonus and clears the blueprint flag, so only the bonus flow is marked as
    /// open.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(0));
    }

    /// <summary>
    /// Closes the blueprint with a 3-second Ready countdown; after an explosion the GO variant also
    /// restarts the level.
    /// </summary>
    public void CloseBP()
    {
        if (lvl9Blast.hasExploded)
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
    /// Resumes after 3 real seconds, restores the controls and clears bPrintClicked.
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
    /// Like closeBP, but calls startAfterGOver so the player continues with fresh bombs after game
    /// over.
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
    /// Closes the time-bonus panel with the same split as CloseBP: the GO variant restarts after an
    /// explosion, the other only resumes.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (lvl9Blast.hasExploded)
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
        // Clearing this re-enables the bonus buttons through Update and allows the auto-pause
        // again.
        timeIncreaseClicked = false;
        touchDisabler.SetActive(false);
    }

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
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        timeIncreaseClicked = false;
    }

    /// <summary>
    /// Hides both bomb start effects 1 scaled second after a drop begins.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1f);
        bombStartFx.SetActive(false);
        bombStartFx1.SetActive(false);
    }

    public static bool Onebombsafe = false;
    /// <summary>
    /// Scaled seconds between the first and second bomb drops.
    /// </summary>
    public int secondBmbdropTime;
    public GameObject Timer;
    /// <summary>
    /// Static flag that mirrors whether BONDAMbombselected is 1; Start sets it both ways, and each
    /// drop clears it when that bomb is not selected.
    /// </summary>
    public static bool BB;
}
