/*
 * Runs level 23: it sets the timer length, spawns the chosen bomb type twice, watches shared
 * static flags for a blast, a red-zone detection or two defused bombs, and handles win, fail,
 * retry, pause, hint and scene-loading screens. Awake sets the audio and the countdown, Start
 * shows bomb-specific hints and starts WaitToDropBomb, and Bomb2 later starts WaitToDropBomb2 for
 * the second bomb. Every physics step, FixedUpdate reads L23Blast.hasExploded,
 * L23SredZone.inRedZone and bombsSafeCount and then starts the failure or win coroutines. Every
 * retry path undoes the same state (bombsSafeCount, Bomb_Count_Display, twoBombsSafe, hasExploded)
 * before dropping the first bomb again. Timed overlays slow Time.timeScale almost to zero and wait
 * on the unscaled real-time clock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class Level23Manager : MonoBehaviour
{

    /// <summary>
    /// Guards the spawn block in WaitToDropBomb; nothing sets it to true, so that block runs
    /// on every drop.
    /// </summary>
    bool Iscreated1;
    //gamecomplete
    public GameObject won;
    public GameObject BombSpot;
    public GameObject BombSpot1;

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
    public Transform bomb1Pos;
    public Transform bomb2Pos;

    GameObject freeBombClone;
    GameObject freeBomb2Clone;
    GameObject blueBombClone;
    GameObject redBombClone;
    GameObject yellowBombClone;
    GameObject singleTNTBombClone;
    GameObject doubleTNTBombClone;
    GameObject waterMelonbombClone;
    GameObject BondamBombClone;

    /// <summary>
    /// Timer lengths in seconds: delay is the active one, and the blue, watermelon and base values
    /// (delayBlue, delayPUCHAKAYA, realTime) are copied into it on each drop.
    /// </summary>
    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int delayPUCHAKAYA;
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static, so other scripts can read and change the remaining time; this class only resets it
    /// to delay and checks it for the alert colours.
    /// </summary>
    public static float countdown;

    /// <summary>
    /// Last instance to run Awake, so other scripts can reach the manager of the loaded level.
    /// </summary>
    public static Level23Manager instance;
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;
    public GameObject bombStartFx1;

    [Header("UI")]
    [SerializeField]
    private string Level_Name;
    public GameObject pauseMenuB;
    public GameObject pauseMenu;
    public GameObject retryB;
    public GameObject AdB;
    public GameObject unmute;
    public GameObject GOver;
    public GameObject Detected;
    public bool bombOneSafe = false;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;

    public bool win1 = false;
    /// <summary>
    /// Static win flag: set when both bombs are defused and cleared by every retry path.
    /// </summary>
    public static bool twoBombsSafe = false;
    /// <summary>
    /// Incremented outside this class; the value 1 drives the bomb-count display, and the value 2
    /// triggers the win branch in FixedUpdate.
    /// </summary>
    public int bombsSafeCount;

    public Button TimerButton1;
    public Button TimerButton2;
    public Button TimerButton3;

    public Text TimerTxT1;
    public Text TimerTxT2;
    public Text TimerTxT3;

    /// <summary>
    /// Second-bomb prefabs, spawned at bomb2Pos by WaitToDropBomb2 in the same priority order as
    /// the first bomb.
    /// </summary>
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
    public int LeveltoLoad;


    public GameObject hintMenu;

    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// Static flags for the blueprint hint and the one-time timer bonus; while either is set,
    /// OnApplicationPause does not open the pause menu.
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
    AsyncOperation operation;
    public int mainmenuScene;

    public GameObject Ready;
    public GameObject touchDisabler;
    public static bool Onebombsafe = false;
    /// <summary>
    /// Set once the timer bonus is bought, so each later call of WaitToDropBomb adds 3 seconds
    /// again after resetting delay.
    /// </summary>
    bool timeSucess;
    bool blastFailSent;
    bool winSent;
    public Lvl23RatingManager rm;
    /// <summary>
    /// True during the 3-second resume countdown, so Escape cannot reopen the pause menu
    /// mid-countdown.
    /// </summary>
    bool Isunpause = false;
    public int secondBmbdropTime;
    /// <summary>
    /// Static flag that is true only while the BONDAM bomb is the selected type.
    /// </summary>
    public static bool BB;
    public GameObject Timer;

    void Awake()
    {
        // Assigned before anything else, so other scripts' Start methods can reach this instance.
        instance = this;
        AudioListener.volume = 1;
        StartCoroutine("WaitToShowUI");
        // Overrides the volume set just above. If masterVolume was never saved, GetFloat returns 0
        // and the level starts silent.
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
        else
        {
            countdown = delay;
        }

        bombsSafeCount = 0;


        // The purchased bonus adds 5 seconds to every timing source; for example, realTime 20
        // becomes 25, so the next drop sets delay to 25.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay += 5;
            delayBlue += 5;
            delayPUCHAKAYA += 5;
            realTime += 5;
            DrealTime += 5;
        }
    }

    void Start()
    {
        Ads_Punish.blastedTimes = 0;
        // When RateLvl23.Islvl23 is false, the rating panels are hidden and the rating manager is
        // enabled; when it is true, nothing changes.
        if (RateLvl23.Islvl23)
        {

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
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        // BB is written on both branches, so a stale true left from an earlier level is cleared.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Loads the saved collectible count into the static counter before the first bomb drops.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        bombsSafeCount = 0;
        // Started by string name so that the StopCoroutine("WaitToDropBomb") calls in the retry
        // paths can stop it; the string overload only stops coroutines started by name.
        StartCoroutine("WaitToDropBomb", 1);

        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }

    void Update()
    {
        // Refreshes the three timer-bonus buttons every frame from the static flag, so they show
        // Used after IncreaseTime even across retries.
        if (timeIncreaseClicked != false)
        {
            TimerTxT1.text = "Used";
            TimerTxT2.text = "Used";
            TimerTxT3.text = "Used";
            TimerButton1.interactable = false;
            TimerButton2.interactable = false;
            TimerButton3.interactable = false;
        }
        else
        {
            TimerButton1.interactable = true;
            TimerButton2.interactable = true;
            TimerButton3.interactable = true;
            TimerTxT1.text = "Activate";
            TimerTxT2.text = "Activate";
            TimerTxT3.text = "Activate";
        }

        // Escape pauses only while no blast has happened and no resume countdown is running.
        if (L23Blast.hasExploded != true)
        {

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (Isunpause == false)
                {
                    Pause();
                }
            }

        }
    }

    void FixedUpdate()
    {
        // The red alert shows from 5 seconds remaining. It switches back only when countdown
        // equals delay exactly, which happens after the reset on explosion or when the timer
        // restarts at delay.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }

        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }

        // Runs on every physics step while hasExploded stays true. It hides the HUD buttons,
        // enables the respawn and blast audio, resets countdown to delay and shows Game Over after
        // 1 second through waitGO.
        if (L23Blast.hasExploded == true)
        {
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            bombStartFx.SetActive(false);

            HrespawnSFX.enabled = true;
            L23Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;

            L23Bomb1.instance.onGround = false;
            Timer.SetActive(false);
            countdown = delay;
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            if (blastFailSent == false)
            {
                StartCoroutine("waitGO", 1);
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
                blastFailSent = true;
            }
            hintMenu.SetActive(false);
        }
        else
        {
            blastFailSent = false;
        }

        // The red-zone fail path destroys the Bomb1-tagged objects and stops the pending drop
        // before showing the Detected screen, so no new bomb spawns behind it.
        if (L23SredZone.inRedZone == true)
        {
            foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
                Destroy(bomb);


            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            StopCoroutine("WaitToDropBomb");
            bombStartFx.SetActive(false);

            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;

            L23Bomb1.instance.onGround = false;

            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            StartCoroutine("waitGODetected", 1);
            hintMenu.SetActive(false);

            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }

        // offRikaSFX clears rikaTouched at once, so this branch starts only one sound coroutine
        // per touch.
        if (rotateCollectible.rikaTouched == true)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // Disables the case_touch component once caseChecklvl9 reports success, as long as the
        // case was not touched and no blast happened.
        if (case_touch.caseTouched != true && caseChecklvl9.Casebombsucess == true && L23Blast.hasExploded == false)
        {
            case_touch.instance.enabled = false;
        }




        // Runs every physics step while one bomb is defused. It subtracts 1 and then clamps
        // anything at or below 1 back to 1, so a display starting at 2 reads 1 and stays there.
        if (bombsSafeCount == 1)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 1)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 1;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
        }


        // The win path stops both drop coroutines, shows the win screen after 0.5 seconds through
        // WIN_delay and sends the Complete event. It clamps the bomb counter at 0 on each step
        // while the count stays 2.
        if (bombsSafeCount == 2)
        {
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            if (winSent == false)
            {
                StartCoroutine("WIN_delay", 1);
            }
            twoBombsSafe = true;
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");

            L23Blast.blastSound = true;
            L23Bomb1.instance.onGround = false;
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            if (winSent == false)
            {
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
            }
            winSent = true;
        }
        else
        {
            winSent = false;
        }
    }



    /// <summary>
    /// Freezes play almost completely, clears the shop's GranadaAdClicked flag after a near-instant
    /// real-time wait, and then hands over to hintpausewait.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        // A scale of 0.00001 instead of 0 still slows game time, and the loop below waits on
        // realtimeSinceStartup, because WaitForSeconds would need 0.0001 / 0.00001 = 10 real
        // seconds at this scale.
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
    /// Opens the blueprint image over the hint and Game Over panels, then hintpausewait freezes the
    /// game until CloseBP resumes it.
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
    /// Waits 1 real second at near-zero scale, then sets timeScale to exactly 0. Only closeBP,
    /// closeBPGO or the closeTimerSucess coroutines restore it to 1.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;

        }
        Time.timeScale = 0;

    }

    /// <summary>
    /// Applies the one-time timer bonus after 1 real second: it adds 3 seconds to delay and
    /// delayBlue, sets timeSucess so later drops add 3 again, and shows the confirmation panel.
    /// </summary>
    IEnumerator hintTimerpause(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1;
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
    /// WaitForSeconds uses scaled time, so this 1-second wait runs at the normal timeScale that the
    /// blast branch leaves in place.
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
    /// Retry from Game Over. It stops the pending Game Over display, removes Bomb1-tagged objects,
    /// restores the HUD and the timer, and resets the counters and the blast flag before the new
    /// drop.
    /// </summary>
    public void startAfterGOver()
    {
        L23CamAnim.retryClicked = true;

        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        Timer.SetActive(true);

        bombsSafeCount = 0;
        // Restores the bomb counter to OriginalCount and updates the label, undoing the decrements
        // made in FixedUpdate.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;

        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        // Cleared before the new drop, or the blast branch in FixedUpdate would fail the level
        // again at once.
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);


    }

    /// <summary>
    /// Retry from the Detected screen; unlike startAfterGOver, it does not reactivate the Timer
    /// object.
    /// </summary>
    public void startAfterDetected()
    {

        L23CamAnim.retryClicked = true;

        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;

        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Retry from Game Over without setting L23CamAnim.retryClicked, and it leaves the Timer object
    /// hidden.
    /// </summary>
    public void startAfterGOverLib()
    {


        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        Timer.SetActive(false);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;

        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Retry from the Detected screen without setting L23CamAnim.retryClicked.
    /// </summary>
    public void startAfterDetectedLib()
    {


        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;

        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// In-play restart. It counts a blast for Ads_Punish, resets the transparency animation, hides
    /// both bomb spots and the rating panels, and drops the first bomb again.
    /// </summary>
    public void retry()
    {
        L23CamAnim.retryClicked = true;

        // Each in-play restart adds one to Ads_Punish.blastedTimes, which Start resets to 0 on
        // scene load.
        Ads_Punish.blastedTimes++;
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        // The second-bomb drop is stopped too, so a pending second spawn cannot land after the
        // restart.
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        BombSpot.SetActive(false);
        BombSpot1.SetActive(false);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);
        Lvl23RatingManager.instance.welldonePanel.SetActive(false);
        Lvl23RatingManager.instance.awesomePanel.SetActive(false);
        Lvl23RatingManager.instance.nicePanel.SetActive(false);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        won.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }
    /// <summary>
    /// Same reset as retry, without the camera retry flag, the transparency reset or the rating
    /// panels.
    /// </summary>
    public void retryLib()
    {
        Ads_Punish.blastedTimes++;

        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        BombSpot.SetActive(false);
        BombSpot1.SetActive(false);


        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        won.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }

    /// <summary>
    /// Replay from the win screen. It stops WIN_delay first, so a win panel that is still pending
    /// cannot appear over the restarted level.
    /// </summary>
    public void WINretry()
    {
        L23CamAnim.retryClicked = true;

        StopCoroutine("WIN_delay");
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);
        Lvl23RatingManager.instance.welldonePanel.SetActive(false);
        Lvl23RatingManager.instance.awesomePanel.SetActive(false);
        Lvl23RatingManager.instance.nicePanel.SetActive(false);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Delays the win panel by 0.5 seconds of scaled time and blocks touches behind it.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Replay from the win screen without hiding the rating panels.
    /// </summary>
    public void WINretryLib()
    {
        L23CamAnim.retryClicked = true;

        StopCoroutine("WIN_delay");
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            Destroy(bomb);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        L23Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Clears the touch flag before waiting, so FixedUpdate does not start more copies; the sound
    /// is disabled 1 second later.
    /// </summary>
    IEnumerator offRikaSFX()
    {

        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }

    /// <summary>
    /// Static success flags from other levels survive scene loads, so they are cleared before
    /// loading LeveltoLoad.
    /// </summary>
    public void NextLevel4()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    /// <summary>
    /// Marks the first bomb as done on the success indicator after 0.5 seconds.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        sucessIndicator.instance.bomb1sucess = true;
    }

    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
    }

    /// <summary>
    /// Prepares and spawns the first bomb. It shows only the hint that matches the selected type,
    /// recomputes delay from the base value for that type, applies the timer bonus and instantiates
    /// the prefab at bomb1Pos.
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

        // delay is reset here on every drop, so the bonus below adds 3 to a fresh value: with
        // realTime 20 and timeSucess set, delay becomes 23.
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
        if (timeSucess == true)
        {
            delay += 3;

        }
        // Applied after the bonus, so a selected blue bomb takes delayBlue, which already includes
        // the added 3 seconds.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }
        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }
        PlayerPrefs.Save();

        L23Blast.hasExploded = false;
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(0);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            // The first matching pref wins, in this order: blue, red, yellow, freeBomb2, single
            // TNT, double TNT, watermelon, BONDAM, then freeBomb as the default. If both blue and
            // red are 1, blue spawns.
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

            StartCoroutine("waitfx");

        }
    }

    /// <summary>
    /// Starts the effect timer and the second drop by string name, so WaitToDropBomb2 can be
    /// stopped by name in the win and retry paths.
    /// </summary>
    public void Bomb2()
    {
        StartCoroutine("waitfx", 1);

        StartCoroutine("WaitToDropBomb2", 1);
    }

    /// <summary>
    /// Spawns the DUP version of the selected bomb at bomb2Pos, using the same order and default as
    /// the first drop.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        BombSpot1.SetActive(true);
        yield return new WaitForSeconds(0);
        bombStartFx1.SetActive(true);
        StartCoroutine("offBsfx");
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
            BB = true;
        }
        else
        {
            freeBombCloneDUP = Instantiate(freeBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }

    }

    /// <summary>
    /// Shows the UI bar 1.8 seconds after Awake.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }

    /// <summary>
    /// Hides the ad warning after 5 seconds of scaled time.
    /// </summary>
    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5);
        adWarning.SetActive(false);
    }


    public void showRewarded()
    {
    }


    /// <summary>
    /// Sets timeScale to 0 and closes the hint, Game Over and shop panels, so only the pause menu
    /// can take input.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenu.SetActive(true);
        uiSfx.enabled = true;
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        AdB.SetActive(false);
        touchDisabler.SetActive(true);
        hintMenu.SetActive(false);
        GOver.SetActive(false);
        ShopManager.instance.bombShop.SetActive(false);
        ShopManager.instance.bombShopN.SetActive(false);
        ShopManager.instance.bombShopL.SetActive(false);
    }

    /// <summary>
    /// When the app goes to the background, the pause menu opens unless a blast has happened, a
    /// timer bonus or blueprint overlay is active, or a tutorial is showing.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool == true && L23Blast.hasExploded == false && _bool == true && timeIncreaseClicked == false && bPrintClicked == false)
        {
            if (TutorialShow.OnTutorialShowing == false)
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
    /// Hides the pause menu and starts a 3-second Ready countdown before play resumes.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }

    /// <summary>
    /// Holds play at near-zero scale for 3 real seconds, then restores timeScale 1 and the HUD and
    /// clears Isunpause.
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
        Time.timeScale = 1;
        Ready.SetActive(false);

        uiSfx.enabled = false;
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
        Isunpause = false;
    }

    /// <summary>
    /// AudioListener.volume is global, so muting silences every source in the scene; the unmute
    /// object acts as the toggle back.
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
    /// timeScale is restored first, because the WaitForSeconds calls in MM would not finish while
    /// the game is paused at 0.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar, waits 1 second, starts the async load, and sets allowSceneActivation
    /// 4 seconds later.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(true);

        yield return new WaitForSeconds(1);

        operation = SceneManager.LoadSceneAsync(mainmenuScene);

        yield return new WaitForSeconds(4);
        operation.allowSceneActivation = true;
    }

    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    /// <summary>
    /// Same loading sequence as MM for LeveltoLoad; it does not reset timeScale itself.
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
    /// Opens the hint menu and stops game time fully until CloseHintMenu restores it.
    /// </summary>
    public void showHINTMenu()
    {
        uiSfx.enabled = true;
        hintMenu.SetActive(true);
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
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
        AdB.SetActive(true);
        Time.timeScale = 1;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Sets bPrintClicked before the pause coroutine, so a background pause during the blueprint
    /// view does not open the pause menu.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }

    /// <summary>
    /// Marks the bonus as used right away, so Update greys out the buttons; the extra time is added
    /// 1 real second later in hintTimerpause.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(0));
    }

    /// <summary>
    /// After a blast, closing the blueprint restarts the level through closeBPGO; otherwise closeBP
    /// resumes play. Both run the 3-second Ready countdown.
    /// </summary>
    public void CloseBP()
    {
        if (L23Blast.hasExploded == true)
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
    /// Resumes play after 3 real seconds and clears bPrintClicked, so background pauses work again.
    /// </summary>
    IEnumerator closeBP(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
        touchDisabler.SetActive(false);

    }

    /// <summary>
    /// Runs startAfterGOver after the countdown, which clears the blast and drops a new bomb.
    /// </summary>
    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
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
        AdB.SetActive(true);
        bPrintClicked = false;
    }

    /// <summary>
    /// Closes the timer-bonus panel the same way CloseBP closes the blueprint: a restart after a
    /// blast, or a resume otherwise.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (L23Blast.hasExploded == true)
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
        float pauseEndTime = Time.realtimeSinceStartup + 3;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Restarts through startAfterGOver after 3 real seconds, when the bonus was bought from the
    /// Game Over screen.
    /// </summary>
    IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3;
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
        AdB.SetActive(true);
    }

    /// <summary>
    /// Hides both bomb start effects 1 second after a drop starts.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false);
        bombStartFx1.SetActive(false);
    }
}
