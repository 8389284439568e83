/*
 * Runs one level round: it spawns the bomb picked in PlayerPrefs at bomb1Pos, shows the countdown
 * alert, and reacts in FixedUpdate to shared static state, where Lnew6_Blast.hasExploded leads to
 * game over and bombsSafeCount reaching 1 leads to a win. Every restart path (retry, win retry,
 * after game over, after detected) destroys objects tagged Bomb1, resets the counters and buttons,
 * then calls WaitToDropBombGO, which works out delay again before respawning. Pause, hint,
 * blueprint and timer-increase flows freeze the game through Time.timeScale and count real time
 * while frozen. The static flags timeIncreaseClicked and bPrintClicked are also read by
 * Lnew6_RatingManager to choose the result panel. Leaving the scene goes through an async load
 * behind a loading bar.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Lnew6_Manager : MonoBehaviour
{
    /// <summary>
    /// Enabled only while a bomb is live: both spawn coroutines turn it on after instantiating, and
    /// the fail and win handlers turn it off.
    /// </summary>
    public BombSpot_follow Bombfollow;
    /// <summary>
    /// Both spawn coroutines check that this is false before spawning, and nothing in this class
    /// sets it true, so each call to them creates a bomb.
    /// </summary>
    bool Iscreated1;
    public GameObject waveFX;

    public GameObject won;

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

    public Transform bomb1Pos;
    /// <summary>
    /// Each spawn stores its instance in the field for its type, but the restart paths find bombs
    /// to destroy by the Bomb1 tag, not through these fields.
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
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;

    /// <summary>
    /// Shared static countdown: FixedUpdate reads it to pick the alert look and resets it to delay
    /// when an explosion is handled.
    /// </summary>
    public static float countdown;

    public static bool Onebombsafe = false;

    public static Lnew6_Manager instance;
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;

    [Header("UI")]

    public GameObject pauseMenu;
    public GameObject unmute;
    public GameObject GOver;
    public GameObject Detected;
    public bool bombOneSafe;
    public GameObject uiBar;


    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public bool win1;
    public int bombsSafeCount;

    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;



    public GameObject adWarning;
    public GameObject pauseMenuB;
    public GameObject AdB;
    public GameObject retryB;
    public GameObject ThirdEye;

    public int LeveltoLoad;

    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;

    /// <summary>
    /// Static so Lnew6_RatingManager can read which help the player used. While either is true,
    /// sending the app to the background does not auto-pause.
    /// </summary>
    public static bool bPrintClicked;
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
    /// Set once the timer increase is granted. After that, every WaitToDropBombGO adds 3 to the
    /// delay it computes for non-blue bombs.
    /// </summary>
    bool timeSucess;
    /// <summary>
    /// Latches that make the fail and win blocks in FixedUpdate run once per event instead of on
    /// every physics step. Each is cleared as soon as its condition goes false.
    /// </summary>
    bool failHandled;
    bool winHandled;

    public Lnew6_RatingManager rm;

    /// <summary>
    /// True during the 3-second resume countdown, so Escape cannot open Pause again while it runs.
    /// </summary>
    bool Isunpause;
    /// <summary>
    /// Mirrors whether the BONDAM bomb is selected: Start sets it either way, and both spawn
    /// coroutines clear it when that bomb is not selected.
    /// </summary>
    public static bool BB;
    public GameObject Timer;
    [SerializeField] private string Level_Name;
    /// <summary>
    /// Sets the static instance before any Start runs. The volume of 1 is replaced at once by the
    /// saved masterVolume, which PlayerPrefs returns as 0 when the key was never saved. The rating
    /// panels are hidden through the inspector reference rm, because Lnew6_RatingManager.instance
    /// is only assigned in its own Start.
    /// </summary>
    private void Awake()
    {
        instance = this;
        AudioListener.volume = 1f;
        StartCoroutine("WaitToShowUI");

        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // Example: with delay 20 and realTime 20, an active +5SecActive makes both 25 for this
        // scene.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay = delay + 5;
            delayBlue = delayBlue + 5;
            delayPUCHAKAYA = delayPUCHAKAYA + 5;
            realTime = realTime + 5;
            DrealTime = DrealTime + 5;
        }

        bombsSafeCount = 0;

        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        // A fresh scene load starts the retry punishment count at zero. Only RetryCase increases
        // it.
        Ads_Punish.blastedTimes = 0;
        // Hints are only switched on here. WaitToDropBombGO sets each one on or off again on every
        // restart.
        if (PlayerPrefs.GetInt("singleTNTBombselected")==1)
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
        // The watermelon bomb gets its own round length before the first drop. The blue bomb's
        // delay is applied later, inside WaitToDropBomb.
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

        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        // The first spawn goes through WaitToDropBomb, which waits 1.5 s. Every later spawn uses
        // WaitToDropBombGO.
        StartCoroutine("WaitToDropBomb", 1);

        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, Level_Name);

    }


    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so both timer-increase buttons stay locked and read Used for as
        // long as the static flag stays true.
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

        // Escape pauses only while the bomb has not exploded and no resume countdown is running.
        if (!Lnew6_Blast.hasExploded)
        {
                if (Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
                {
                   Pause();
                }
        }
    }

    void FixedUpdate()
    {



        // With 5 seconds or less left, the red alert look is shown. When countdown equals delay
        // exactly, as it does after the reset on an explosion, the black look comes back. If delay
        // is 5 or less, both blocks run and the second one wins.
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



        // Explosion handling, run once per explosion thanks to failHandled. It stops bomb
        // following, hides the spawn visuals and gameplay buttons, and resets countdown. It
        // cancels any pending respawn, and waitGO shows the game-over panel one second later.
        if (Lnew6_Blast.hasExploded && !failHandled)
        {
            failHandled = true;
            Bombfollow.enabled = false;
            bombStartFx.SetActive(false);
            BombSpot.SetActive(false);
            HrespawnSFX.enabled = true;

            Lnew6_Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            Lnew6_Bomb.instance.onGround = false;

            Timer.SetActive(false);

            countdown = delay;

            StartCoroutine("waitGO", 1);
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);

            hintMenu.SetActive(false);

            StopCoroutine("WaitToDropBombGO");

            GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);
        }
        if (!Lnew6_Blast.hasExploded)
        {
            failHandled = false;
        }

        // offRikaSFX clears rikaTouched before its first yield, so each touch starts only one
        // coroutine. The sound is switched off a second later.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // Win handling: one safe bomb ends the level. The latch holds until bombsSafeCount leaves
        // 1, which the retry paths cause by setting it to 0.
        if (bombsSafeCount == 1 && !winHandled)
        {
            winHandled = true;
            Bombfollow.enabled = false;
            StopCoroutine("WaitToDropBomb");
            Lnew6_Blast.blastSound = true;
            Lnew6_Bomb.instance.onGround = false;
            BombSpot.SetActive(false);
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);

            // The won panel appears 0.5 s later. WINRetryCase stops this coroutine if the retry
            // comes first.
            StartCoroutine("WIN_delay", 1);

            // Example: a Bomb_Count of 1 becomes 0 and the label is refreshed. A count of 3
            // becomes 2, but this block only rewrites the label when the result is 0 or below.
            Bomb_Count_Display.Instance.Bomb_Count--;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0, (bool success) => {
                });
            }
            GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, Level_Name);
        }
        if (bombsSafeCount != 1)
        {
            winHandled = false;
        }

    }
    /// <summary>
    /// The near-zero time scale lets the real-time loop advance, and the loop yields at least once.
    /// It then clears ShopManager's grenade-ad flag and hands over to hintpausewait, which stops
    /// time fully.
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
    /// After at least one frame, closes the hint and game-over panels and opens the blueprint
    /// image, then hands over to hintpausewait.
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
    /// Counts one second of real time, since scaled time barely moves at 0.00001, then freezes the
    /// game completely at timeScale 0. Each help flow ends with this step.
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
    /// After one real second, grants the timer increase. It adds 3 to delay and delayBlue, sets
    /// timeSucess so later restarts keep the bonus, marks the increase as used and shows the
    /// success panel. Example: a delay of 25 becomes 28.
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
        delay = delay + 3;
        delayBlue = delayBlue + 3;

        StartCoroutine(hintpausewait(1));
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so the panel appears one game second after the start. The
    /// touch blocker stays on until a restart clears it.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
        
    }
    IEnumerator waitDetected()
    {
        yield return new WaitForSeconds(1);
        Detected.SetActive(true);
        touchDisabler.SetActive(true);
    }
    /// <summary>
    /// Restart after game over. It cancels a pending game-over panel and respawn, destroys every
    /// object tagged Bomb1, and resets the safe count and the displayed bomb count to
    /// OriginalCount. It then restores the buttons and Timer and respawns through WaitToDropBombGO.
    /// </summary>
    public void startAfterGOver()
    {

        Lnew6_Blast.hasExploded = false;
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBombGO");
        foreach (var item in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(item);
        }
        bombsSafeCount = 0;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        AdB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        Timer.SetActive(true);


        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        StartCoroutine("WaitToDropBombGO", 1);
        
        
    }

    /// <summary>
    /// Same restart, but after the detected panel. It does not clear hasExploded or re-enable
    /// Timer; WaitToDropBombGO clears hasExploded before spawning.
    /// </summary>
    public void startAfterDETECTED()
    {
        StopCoroutine("waitDetected");
        StopCoroutine("WaitToDropBombGO");
        foreach (var item in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(item);
        }
        bombsSafeCount = 0;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        AdB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        StartCoroutine("WaitToDropBombGO", 1);


    }
    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
    }
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }
    /// <summary>
    /// First spawn. offBsfx starts before the 1.5 s wait, so its 1 s timer ends before the start
    /// effect is turned on. waitfx then hides the effect 2 s after the spawn.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        Lnew6_Blast.hasExploded = false;
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(1.5f);
            BombSpot.SetActive(true);
            bombStartFx.SetActive(true);

            HrespawnSFX.enabled = false;

            Iscreated1 = false;

            // When several preferences are 1, the first match in this order decides the bomb:
            // blue, red, yellow, freeBomb2, single TNT, double TNT, watermelon, BONDAM, and the
            // free bomb when none match. Example: blue and red both set gives the blue bomb. Only
            // the blue and watermelon branches replace delay.
            if (PlayerPrefs.GetInt("blueBombselected")==1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
                delay = delayBlue;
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
            // Following starts only once a bomb exists; the fail and win handlers disable it
            // again.
            Bombfollow.enabled = true;

            StartCoroutine("waitfx");

        }


    }
    /// <summary>
    /// Respawn used by every restart. It first rebuilds the round state from preferences. Hints are
    /// set on or off, delay is reset from realTime or the watermelon length, 3 is added if the
    /// timer increase was granted, and a blue bomb then overrides all of that with delayBlue.
    /// Example: realTime 20 with timeSucess gives 23, while a blue bomb uses delayBlue, which
    /// hintTimerpause already raised by 3.
    /// </summary>
    IEnumerator WaitToDropBombGO()
    {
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
        // Cleared before spawning, which also lets FixedUpdate release its fail latch, so a
        // restart that left the flag set still starts live.
        Lnew6_Blast.hasExploded = false;

        // offBsfx hides the start effect 1 s after it is shown below; waitfx would only do so at 2
        // s.
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(0f);
            
            BombSpot.SetActive(true);
            bombStartFx.SetActive(true);

            HrespawnSFX.enabled = false;
            Iscreated1 = false;

            // Same selection order as WaitToDropBomb, but delay was already settled above, so no
            // branch changes it here.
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
            }
            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            Bombfollow.enabled = true;

            StartCoroutine("waitfx");

        }


    }

    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }
    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5f);
        adWarning.SetActive(false);
    }

    public void showRewarded()
    {
    }

    /// <summary>
    /// Freezes the game at timeScale 0 and shows the pause menu. It hides the gameplay buttons, the
    /// hint and game-over panels, and the three shop panels. Unpause is the way back.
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
    /// Unity calls this when the application is paused or resumed; _bool true means paused. The
    /// auto-pause is skipped after a blast, while a blueprint is being viewed, once the timer
    /// increase has been used (its flag stays true), and while a tutorial is showing.
    /// </summary>
    private void OnApplicationPause(bool _bool)
    {
        if (_bool && !Lnew6_Blast.hasExploded && !timeIncreaseClicked && !bPrintClicked)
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
    /// Pause(int) here is the resume countdown coroutine, not the parameterless Pause.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }
    /// <summary>
    /// Keeps Ready on screen for 3 s of real time at a near-zero scale, then restores normal time
    /// and the buttons. Isunpause blocks Escape for the whole wait.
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
    /// unMute sets full volume, not the saved masterVolume loaded in Awake.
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
    /// Player retry: counts a blast for Ads_Punish, clears bombs, rating panels and the won panel,
    /// resets the counts and hasExploded, and respawns. Unlike WINRetryCase, it neither stops
    /// WIN_delay nor clears touchDisabler.
    /// </summary>
    public void RetryCase()
    {
        StopCoroutine("WaitToDropBombGO");
        Ads_Punish.blastedTimes++;
        foreach (var item in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(item);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);

        AdB.SetActive(true);
        Lnew6_RatingManager.instance.welldonePanel.SetActive(false);
        Lnew6_RatingManager.instance.awesomePanel.SetActive(false);
        Lnew6_RatingManager.instance.nicePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        won.SetActive(false);

        Lnew6_Blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);

    }


    /// <summary>
    /// Retry from the won screen. It stops WIN_delay so the won panel cannot reappear after the
    /// reset, and it does not count towards Ads_Punish.
    /// </summary>
    public void WINRetryCase()
    {
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WIN_delay");
        foreach (var item in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(item);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);

        AdB.SetActive(true);
        Lnew6_RatingManager.instance.welldonePanel.SetActive(false);
        Lnew6_RatingManager.instance.awesomePanel.SetActive(false);
        Lnew6_RatingManager.instance.nicePanel.SetActive(false);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        Lnew6_Blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);

    }



    /// <summary>
    /// Time scale goes back to 1 first, because MM waits with WaitForSeconds, which does not
    /// advance at 0.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }

    public void MainmenuFIX()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar and starts the async load after 1 s. allowSceneActivation is already
    /// true by default, so the new scene can activate as soon as loading finishes.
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
    /// Clears the success flags of three case-check classes before loading. loadLvl waits in scaled
    /// time, and this method leaves Time.timeScale unchanged.
    /// </summary>
    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1);
        operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4);
        operation.allowSceneActivation = true;
    }
    /// <summary>
    /// Holds time at 0 while the hint menu is open; CloseHintMenu restores timeScale 1 and the
    /// buttons.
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
    /// bPrintClicked stays true until a blueprint close coroutine clears it.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }
    /// <summary>
    /// No code in this class sets timeIncreaseClicked back to false, so the timer increase can be
    /// granted only once.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(1));
    }
    /// <summary>
    /// After an explosion, closing the blueprint also restarts the level through closeBPGO;
    /// otherwise closeBP just resumes play. Both keep Ready up for 3 real seconds.
    /// </summary>
    public void CloseBP()
    {
        if(Lnew6_Blast.hasExploded)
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
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
        touchDisabler.SetActive(false);
    }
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
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
    }
    /// <summary>
    /// Mirrors CloseBP for the timer-success panel. Neither close coroutine touches
    /// timeIncreaseClicked, so the buttons stay Used.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (Lnew6_Blast.hasExploded)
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
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
    }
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
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
    }

    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false);
    }
}
