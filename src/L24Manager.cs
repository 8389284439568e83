/*
 * Runs one round of the level. WaitToDropBomb reads the bomb choice saved in PlayerPrefs, sets the
 * fuse delay, shows the matching hint and spawns that bomb at bomb1Pos. FixedUpdate then polls
 * static flags that other scripts set (Lvl24Blast.hasExploded, L24RedZone1.inRedZone,
 * rotateCollectible.rikaTouched), along with bombsSafeCount, to switch to the game over, detected
 * or win screens and to send GameAnalytics progression events. Every retry path destroys the
 * objects tagged Bomb1, restores the HUD buttons, resets the bomb counter and starts
 * WaitToDropBomb again. Pausing, hints and panel closes all work by driving Time.timeScale and
 * waiting on real time while scaled time is near zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;



/// <summary>
/// Scene controller for the level. Awake publishes it through the static instance field so other
/// scripts can reach it.
/// </summary>
public class L24Manager : MonoBehaviour
{

    /// <summary>
    /// Enabled each time a bomb is spawned, and disabled on explosion or win.
    /// </summary>
    public BombSpot_follow Bombfollow;

    /// <summary>
    /// WaitToDropBomb checks this flag before spawning and takes the spawn branch while it is
    /// false.
    /// </summary>
    bool Iscreated1;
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
    /// Base fuse delay that WaitToDropBomb copies into delay for every bomb except the watermelon.
    /// Awake raises it by 5 when the +5 boost is active.
    /// </summary>
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static, so all scripts share one value. FixedUpdate reads it to switch between the black and
    /// red timer styling.
    /// </summary>
    public static float countdown;

    public static L24Manager instance;

    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;


    [Header("UI")]
    public GameObject pauseMenuB;
    public GameObject pauseMenu;
    public GameObject retryB;
    public GameObject AdB;
    public GameObject unmute;
    public GameObject GOver;
    public GameObject Detected;
    public static bool Onebombsafe;
    public bool bombOneSafe;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public bool win1;
    /// <summary>
    /// Set true on a win and false by every retry path.
    /// </summary>
    public static bool twoBombsSafe;
    /// <summary>
    /// FixedUpdate enters the win branch when this reaches 1. Awake, Start and every retry path
    /// reset it to 0.
    /// </summary>
    public int bombsSafeCount;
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
    /// Both flags are static, so they keep their values across scene loads within one run. While
    /// either is true, OnApplicationPause does not open the pause menu.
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

    /// <summary>
    /// Set once the timer boost finishes. While it is true, every drop adds 3 to the delay after
    /// the base delay is chosen.
    /// </summary>
    bool timeSucess;
    bool failReported;
    bool winReported;
    bool detectedReported;
    public Lvl24RatingManager rm;
    /// <summary>
    /// True during the 3 second resume countdown in Pause(int). Update checks it so that Escape
    /// cannot reopen the pause menu mid-countdown.
    /// </summary>
    bool Isunpause;
    public int secondBmbdropTime;



    void Awake()
    {
        instance = this;

       

        AudioListener.volume = 1f;
        StartCoroutine("WaitToShowUI");
        // The saved master volume replaces the full volume set two lines above, so the full value
        // never takes effect.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // The watermelon check below sets countdown to delayPUCHAKAYA when that bomb is selected.
        // Otherwise it keeps delayBlue for the blue bomb and delay for every other bomb.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
            countdown = delay;

        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            countdown = delayPUCHAKAYA;
        }
        else if (PlayerPrefs.GetInt("blueBombselected") != 1)
            countdown = delay;


            bombsSafeCount = 0;

        // The boost is applied after countdown was assigned. It changes the delay fields that
        // later drops read, not the countdown value set above. Example: realTime 20 becomes 25,
        // and WaitToDropBomb then copies 25 into delay.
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

        // When RateLvl23.Islvl23 is set, the rating manager is left alone. Otherwise its three
        // result panels are hidden before it is enabled.
        if (RateLvl23.Islvl23)

        { }        
        else
        {
            rm.awesomePanel.SetActive(false);
            rm.welldonePanel.SetActive(false);
            rm.nicePanel.SetActive(false);
            UnityEngine.Debug.Log("DONEKAMAN2");
            rm.enabled = true;
        }




        // Start only switches hints on. WaitToDropBomb switches each hint on or off again on every
        // drop.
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
        // BB ends up true only when the Bondam bomb is the saved selection.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }
            if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
            {
                BB = false;
            }

        // Restores the collected count saved in PlayerPrefs under RikaSaved.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");

        bombsSafeCount = 0;

        // Queues the first drop. The same coroutine is stopped and restarted by name on every
        // retry.
        StartCoroutine("WaitToDropBomb", 1);


        lvl9.twoBombsSafe = false;

        // Reports the level start under Level_Name. FixedUpdate later sends Fail or Complete under
        // the same name.
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);



    }
    /// <summary>
    /// Refreshes the timer boost buttons every frame from the static timeIncreaseClicked flag. Once
    /// the boost is used, both buttons read Used and stay disabled for as long as the flag stays
    /// set.
    /// </summary>
    void Update()
    {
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
        // This keeps Pause from being called again during the 3 second Ready count.
        if (!Lvl24Blast.hasExploded)
        {
            // press esc to pause
            if (Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
                Pause();

        }


    }



    /// <summary>
    /// Polls shared flags once per physics step and switches the level into the matching end state.
    /// The branches are separate checks, not else-ifs, so more than one can run in the same step.
    /// </summary>
    void FixedUpdate()
    {
        // From 5 seconds down, the red image and the alert animation replace the black image. The
        // exact match against delay switches back to black when countdown has been reset, as the
        // explosion branch does.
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




        // Explosion branch. It hides the HUD buttons, bomb spot and start effect, re-enables the
        // respawn sound and this object's AudioSource, resets countdown to delay, hides Timer, and
        // brings up the game over panel through waitGO.
        if (Lvl24Blast.hasExploded)

        {

            Bombfollow.enabled = false;
            pauseMenuB.SetActive(false);

            retryB.SetActive(false);

            AdB.SetActive(false);


            BombSpot.SetActive(false);

            bombStartFx.SetActive(false);



            HrespawnSFX.enabled = true;
            Lvl24Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;

            // Lvl24Bomb.instance must be set at this point, or this line throws.
            Lvl24Bomb.instance.onGround = false;
           
            countdown = delay;
            Timer.SetActive(false);
            if (!failReported)
                StartCoroutine("waitGO", 1);

            hintMenu.SetActive(false);



            if (!failReported)
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            failReported = true;





        }



        // Entering the red zone destroys every Bomb1 object at once instead of letting it blast,
        // then shows the Detected panel after one second.
        if (L24RedZone1.inRedZone)
        {
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
            {
                Destroy(go);
            }


            pauseMenuB.SetActive(false);

            retryB.SetActive(false);

            AdB.SetActive(false);

            BombSpot.SetActive(false);


            bombStartFx.SetActive(false);

            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;



            Lvl24Bomb.instance.onGround = false;

            if (!detectedReported)
                StartCoroutine("waitGODetected", 1);

            hintMenu.SetActive(false);

            if (!detectedReported)
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            detectedReported = true;





        }
        else
        {
            detectedReported = false;
        }



        // offRikaSFX clears rikaTouched right away, so each touch plays the sound once, and the
        // sound is switched off a second later.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");

        }



        // Win branch. A single safe bomb is enough on this level.
        if (bombsSafeCount == 1)
        {
            Bombfollow.enabled = false;

            won.SetActive(true);
            if (!winReported)
                StartCoroutine("WIN_delay", 1);

            BombSpot.SetActive(false);

            twoBombsSafe = true;

            // Stopping the drop by name keeps a pending WaitToDropBomb from spawning a new bomb
            // after the win.
            StopCoroutine("WaitToDropBomb");

            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            if (!winReported)
                StartCoroutine("WIN_delay", 1);



            Lvl24Bomb.instance.onGround = false;


            if (!winReported)
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
            winReported = true;


        }

    }

    #region Coroutines

    /// <summary>
    /// Scaled time is set near zero so the scene barely moves. The loop waits on
    /// realtimeSinceStartup because WaitForSeconds counts scaled time and would stall. The 0.0001
    /// second window ends within about one frame, then the grenade ad flag is cleared and
    /// hintpausewait freezes the game.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + .0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        ShopManager.instance.GranadaAdClicked = false;
        StartCoroutine(hintpausewait(1));
    }



    /// <summary>
    /// Uses the same near-zero wait, then swaps the hint menu and game over panel for the blueprint
    /// image. The game stays frozen through hintpausewait until CloseBP restores time.
    /// </summary>
    IEnumerator hintpause(int p)
    {

        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + .0001f;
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
    /// Holds scaled time near zero for one real second, then stops it at 0. Nothing here restores
    /// it, so the panel that follows must set timeScale back, as closeBP, closeBPGO and the timer
    /// success closers do.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {

        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }


        Time.timeScale = 0;
       

    }

    /// <summary>
    /// After one real second, records the boost, shows the success panel and adds 3 to delay and
    /// delayBlue for the current run. Example: delay 20 becomes 23. Because timeSucess is now set,
    /// each later drop also adds 3 after WaitToDropBomb recomputes delay.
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
    /// WaitForSeconds counts scaled time, so the panel appears only once timeScale is above 0. It
    /// also enables touchDisabler to block input behind the panel.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }
    /// <summary>
    /// Detected counterpart of waitGO. It has the same one second scaled-time wait and the same
    /// input blocking.
    /// </summary>
    IEnumerator waitGODetected()
    {
        yield return new WaitForSeconds(1);
        Detected.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Restarts the level from the game over panel. It stops the pending game over and drop
    /// coroutines, destroys Bomb1 objects, restores the HUD and Timer, resets the safe count and
    /// bomb counter, hides GOver and the touch blocker, and queues a fresh drop. It also sets
    /// L24Cam.retryClicked, which the Lib variants leave alone.
    /// </summary>
    public void startAfterGOver()
    {
        L24Cam.retryClicked = true;
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");

        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }


        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);




        Timer.SetActive(true);
        bombsSafeCount = 0;









        // Bomb_Count_Display.Instance must exist. The counter and its text both go back to
        // OriginalCount, and every retry path repeats these two lines.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);

        blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);


    }

    /// <summary>
    /// Same restart as startAfterGOver, but it leaves Timer untouched and hides Detected instead of
    /// GOver.
    /// </summary>
    public void startAfterDetected()
    {
        L24Cam.retryClicked = true;
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");

        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }


        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

       

        bombsSafeCount = 0;

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);

        blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);


    }


    /// <summary>
    /// Same reset as startAfterGOver, without setting L24Cam.retryClicked, and it clears
    /// Lvl24Blast.hasExploded.
    /// </summary>
    public void startAfterGOverLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");


        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }


        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

       


        Timer.SetActive(true);
        bombsSafeCount = 0;

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);

        Lvl24Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);


    }

    /// <summary>
    /// Detected-panel version of startAfterGOverLib. It also leaves L24Cam.retryClicked unchanged.
    /// </summary>
    public void startAfterDetectedLib()
    {
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");


        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }


        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

        

        bombsSafeCount = 0;


        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        Detected.SetActive(false);
        touchDisabler.SetActive(false);

        Lvl24Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);


    }

    /// <summary>
    /// Retry from the in-play HUD. It counts one more blast for Ads_Punish, resets the transparency
    /// animation, stops any pending drop, destroys bombs, hides the rating and win panels, resets
    /// the counters and queues a fresh drop. Unlike the game over paths, it does not touch
    /// touchDisabler or Timer.
    /// </summary>
    public void retry()
    {
        L24Cam.retryClicked = true;
        Ads_Punish.blastedTimes = Ads_Punish.blastedTimes + 1;


        transparency.instance.anim.SetBool("Istrans", false);


        StopCoroutine("WaitToDropBomb");

        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }

      

        // Lvl24RatingManager.instance must be set. Hiding all three panels keeps a previous rating
        // from staying on screen.
        Lvl24RatingManager.instance.welldonePanel.SetActive(false);
        Lvl24RatingManager.instance.awesomePanel.SetActive(false);
        Lvl24RatingManager.instance.nicePanel.SetActive(false);




       

        bombsSafeCount = 0;




        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        won.SetActive(false);

        Lvl24Blast.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);



    }

    /// <summary>
    /// Same as retry, but without the transparency reset and without hiding the rating panels.
    /// </summary>
    public void retryLib()
    {
        L24Cam.retryClicked = true;
        Ads_Punish.blastedTimes = Ads_Punish.blastedTimes + 1;



        StopCoroutine("WaitToDropBomb");

        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }

        
        
       

        bombsSafeCount = 0;




        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        twoBombsSafe = false;
        won.SetActive(false);

        Lvl24Blast.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);



    }









    /// <summary>
    /// Stopping WIN_delay first keeps a pending half-second reveal from reopening won after it is
    /// hidden below.
    /// </summary>
    public void WINretry()
    {

        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        L24Cam.retryClicked = true;
        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }


        Lvl24RatingManager.instance.welldonePanel.SetActive(false);
        Lvl24RatingManager.instance.awesomePanel.SetActive(false);
        Lvl24RatingManager.instance.nicePanel.SetActive(false);
        Lvl24Success.instance.bomb1sucess = false;

       

        bombsSafeCount = 0;

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        twoBombsSafe = false;

        won.SetActive(false);
        touchDisabler.SetActive(false);

        Lvl24Blast.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);


    }


    /// <summary>
    /// Same as WINretry, but without setting L24Cam.retryClicked.
    /// </summary>
    public void WINretryLib()
    {

        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        AdB.SetActive(true);

        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(go);
        }

      

        bombsSafeCount = 0;

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        twoBombsSafe = false;

        won.SetActive(false);
        touchDisabler.SetActive(false);

        Lvl24Blast.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);


    }

    /// <summary>
    /// Clears the trigger before waiting, so FixedUpdate starts this coroutine only once per touch.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }


    /// <summary>
    /// Static fields outlive scene loads, so the Casebombsucess flags on the three case check
    /// classes are cleared before LeveltoLoad is loaded.
    /// </summary>
    public void NextLevel4()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;



        StartCoroutine(loadLvl(LeveltoLoad));


    }

    /// <summary>
    /// Sets sucessIndicator.instance.bomb1sucess after half a second of scaled time.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(.5f);
        sucessIndicator.instance.bomb1sucess = true;
    }

    /// <summary>
    /// Hides the bomb start effect two scaled seconds after a spawn.
    /// </summary>
    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
    }

    /// <summary>
    /// Progression name sent with the GameAnalytics Start, Fail and Complete events for this level.
    /// </summary>
    [SerializeField]
    private string Level_Name;

    /// <summary>
    /// Hidden in the explosion branch and shown again by startAfterGOver and startAfterGOverLib.
    /// </summary>
    public GameObject Timer;
    public static bool BB;

    /// <summary>
    /// One drop cycle. It reads the bomb choice from PlayerPrefs, resets hints and the fuse delay,
    /// clears Lvl24Blast.hasExploded so FixedUpdate leaves the explosion branch, then spawns the
    /// selected bomb. Callers stop it by name before starting it again, so only one drop is
    /// pending.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {


        BombSpot.SetActive(true);



        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singlewayHINT.SetActive(true);
        }
        else
            singlewayHINT.SetActive(false);


        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doublewayHINT.SetActive(true);
        }
        else
            doublewayHINT.SetActive(false);

        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(true);
        }
        else
            exitHINT.SetActive(false);


        // Order matters here: the base value comes first (delayPUCHAKAYA or realTime), then the
        // boost's +3, then the blue override. Example: realTime 20 with the boost gives 23. With
        // blue selected, delay becomes delayBlue, which hintTimerpause already raised by 3.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        else
            delay = realTime;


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

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }




        PlayerPrefs.Save();


       

        // Cleared before the spawn so that FixedUpdate stops running the explosion branch for the
        // new bomb.
        Lvl24Blast.hasExploded = false;
        failReported = false;
        winReported = false;

        // offBsfx hides the start effect after one scaled second, and waitfx, started after the
        // spawn, hides it again after two.
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {



            // WaitForSeconds(0) still yields, so the effect and the spawn happen on a later frame,
            // not inside the call that started the coroutine.
            yield return new WaitForSeconds(0);
            bombStartFx.SetActive(true);
         
            HrespawnSFX.enabled = false;

            Iscreated1 = false;












            // Only the first selected bomb in this order is spawned: blue, red, yellow, freeBomb2,
            // single TNT, double TNT, watermelon, Bondam. With none of them selected, the free
            // bomb is used. Each clone takes the position and rotation of bomb1Pos.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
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


            else if ((PlayerPrefs.GetInt("WatermelonBombselected") == 1))
            {
                waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
                delay = delayPUCHAKAYA;
            }

            else if ((PlayerPrefs.GetInt("BONDAMbombselected") == 1))
            {
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);

            }


            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }




            // Turns Bombfollow back on for the new bomb, after the explosion or win branch turned
            // it off.
            Bombfollow.enabled = true;
            StartCoroutine("waitfx");
        }

    }







    /// <summary>
    /// Shows uiBar 1.8 scaled seconds after Awake starts this.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }

    /// <summary>
    /// Hides adWarning five scaled seconds after this starts.
    /// </summary>
    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5);
        adWarning.SetActive(false);
    }



    public void showRewarded()
    {



    }





    #endregion










    #region UI

    /// <summary>
    /// Freezes the game with timeScale 0 and shows the pause menu. It hides the HUD buttons, hint
    /// menu, game over panel and the three shop panels, and touchDisabler blocks input behind them.
    /// ShopManager.instance must exist.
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
    /// Unity calls this with true when the app goes to the background. It pauses only while the
    /// bomb has not exploded, neither the timer boost nor the blueprint flag is set, and no
    /// tutorial is showing.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {



        if (_bool && !Lvl24Blast.hasExploded && _bool && timeIncreaseClicked == false && bPrintClicked == false)
        {
            if (TutorialShow.OnTutorialShowing == false)
            {

            print("paused");
            // App just been minimized or quit

            Pause();
        }
        }
        else
        {
            print("resumed");
            // App just regained focus
        }

    }




    /// <summary>
    /// Shows the win panel and blocks touches after half a second of scaled time.
    /// </summary>
    IEnumerator WIN_delay()

    {

        yield return new WaitForSeconds(.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);






    }

   

    /// <summary>
    /// Resumes through a 3 second Ready countdown instead of at once. The pause menu closes now,
    /// and the HUD returns when the countdown ends.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);




    }


    /// <summary>
    /// Keeps scaled time near zero for 3 real seconds, timed with realtimeSinceStartup, then
    /// restores normal speed, hides Ready and brings back the HUD. Isunpause brackets the wait so
    /// Update ignores Escape meanwhile.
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
    /// AudioListener.volume is global, so this silences all audio in the scene.
    /// </summary>
    public void Mute()
    {
        AudioListener.volume = 0f;
        unmute.SetActive(true);
    }

    /// <summary>
    /// Restores full volume, not the saved masterVolume read in Awake.
    /// </summary>
    public void unMute()
    {
        AudioListener.volume = 1;
        unmute.SetActive(false);
    }

    /// <summary>
    /// timeScale goes back to 1 first because MM waits with WaitForSeconds, which counts scaled
    /// time and would never finish while paused at 0.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar, waits one second, starts the async load, and after four more seconds
    /// allows the scene to activate.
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
    /// Clears the same static case flags as NextLevel4, then loads LeveltoLoad.
    /// </summary>
    public void NextLevel()
    {
        
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;

        StartCoroutine(loadLvl(LeveltoLoad));



    }

    /// <summary>
    /// Same timed sequence as MM, but for the given build index.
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
    /// Opens the hint menu over a frozen game. CloseHintMenu undoes each of these steps.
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

    /// <summary>
    /// Sets timeScale to 1 at once, with no Ready countdown, unlike Unpause.
    /// </summary>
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
    /// bPrintClicked stays true until closeBP or closeBPGO clears it, so backgrounding the app will
    /// not open the pause menu over the blueprint.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }


    /// <summary>
    /// Marks the boost as used right away, so Update disables both timer buttons on the next frame
    /// even while hintTimerpause is still waiting.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(0));

        
    }


    /// <summary>
    /// Picks the exit by state. After an explosion, closeBPGO restarts the level. Otherwise closeBP
    /// resumes play. Both show Ready for a 3 second count.
    /// </summary>
    public void CloseBP()
    {
        if (Lvl24Blast.hasExploded)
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
    /// Uses the same real-time wait as Pause(int), then restores time and the HUD and clears
    /// bPrintClicked so auto-pause works again.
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
    /// startAfterGOver runs only after time is restored, so its fresh drop and its one-second waits
    /// run at normal speed.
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
    /// Same choice as CloseBP. After an explosion the level restarts, otherwise play resumes.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (Lvl24Blast.hasExploded)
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
    /// Resumes after the timer success panel with the same 3 second real-time count. Unlike
    /// closeBP, it leaves bPrintClicked as it is.
    /// </summary>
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
    /// Restores time first, then restarts through startAfterGOver, so the new drop runs at normal
    /// speed.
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
    /// Hides the start effect one scaled second after WaitToDropBomb starts this.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false);
    }

    #endregion

}
