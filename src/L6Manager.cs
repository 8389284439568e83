/*
 * Runs one level's round loop. Awake and Start read the bomb the player chose from PlayerPrefs and
 * set the countdown length and hint overlays, then the WaitToDropBomb coroutine spawns that bomb
 * at bomb1Pos. FixedUpdate watches static flags owned by other scripts (L6Blast.hasExploded,
 * L24RedZone1.inRedZone, rotateCollectible.rikaTouched) and this script's bombsSafeCount. From
 * these it switches the HUD to a game-over, detected or won screen and reports the outcome to
 * GameAnalytics. The retry and restart methods undo that: they stop the named coroutines, destroy
 * every Bomb1-tagged object, reset counters and flags, and start WaitToDropBomb again. Pause,
 * hint, blueprint and timer-bonus menus freeze play through Time.timeScale and resume after a
 * countdown measured in real time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;//for gameobjects
using UnityEngine.SceneManagement;//for load,unload,dntdestroyonLoad
using UnityEngine.UI;//for referance to UI.Text,UI.InputField
using GameAnalyticsSDK;

public class L6Manager : MonoBehaviour
{
    /// <summary>
    /// Enabled right after a bomb spawns and disabled on every win, blast or detection outcome.
    /// </summary>
    public BombSpot_follow Bombfollow;

    /// <summary>
    /// The spawn block in WaitToDropBomb runs only while this is false.
    /// </summary>
    bool Iscreated1;
   

    public GameObject won;
    public GameObject BombSpot;



    [Header("SFX")]
    public AudioSource HrespawnSFX;

    /// <summary>
    /// WaitToDropBomb instantiates exactly one of these prefabs per drop at bomb1Pos, picked by the
    /// PlayerPrefs selection flags.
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
    public Transform bomb1Pos;

    /// <summary>
    /// Each holds the last instance spawned of its kind; cleanup does not use them and instead
    /// finds bombs by the Bomb1 tag.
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


    /// <summary>
    /// delay is the active countdown length. WaitToDropBomb copies it from realTime, delayPUCHAKAYA
    /// or delayBlue, and the +5 pref and the +3 timer bonus add onto these sources.
    /// </summary>
    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int delayPUCHAKAYA;
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;

    
    /// <summary>
    /// Static, so other scripts can read and change it; FixedUpdate compares it against 5 and
    /// against delay to switch the alert overlay.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake, so the most recently awakened L6Manager is the one other scripts reach.
    /// </summary>
    public static L6Manager instance;

    /// <summary>
    /// FixedUpdate keeps only one of imgBlack and imgRed enabled and sets anim's "alert" bool to
    /// match the red one.
    /// </summary>
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;

    /// <summary>
    /// pauseMenuB, retryB, ThirdEye and AdB act as one in-play HUD: every overlay or outcome hides
    /// all four, and every resume or restart shows all four again.
    /// </summary>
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
    public bool win1;
    /// <summary>
    /// Set true on a win and cleared by the restart methods.
    /// </summary>
    public static bool twoBombsSafe;
    /// <summary>
    /// FixedUpdate runs the win path when this equals exactly 1, and every restart sets it back to
    /// 0.
    /// </summary>
    public int bombsSafeCount;
    /// <summary>
    /// Update rewrites these buttons and texts every frame from timeIncreaseClicked.
    /// </summary>
    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;

    /// <summary>
    /// Build index passed to SceneManager.LoadSceneAsync by NextLevel and NextLevel4.
    /// </summary>
    public int LeveltoLoad;
    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// Both static flags stop OnApplicationPause from opening the pause menu while their flows run.
    /// Nothing here sets timeIncreaseClicked back to false, so once the bonus is used the timer
    /// buttons stay locked.
    /// </summary>
    public static bool bPrintClicked;
    public static bool timeIncreaseClicked;

    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;


    /// <summary>
    /// MM and loadLvl show loadingBar and keep their async load in operation.
    /// </summary>
    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    AsyncOperation operation;

    public GameObject timert;
    public int mainmenuScene;
    public GameObject Ready;
    /// <summary>
    /// Shown over the play area while any menu, countdown or result screen is up, so touches do not
    /// reach the level.
    /// </summary>
    public GameObject touchDisabler;

    /// <summary>
    /// Once set by the timer bonus, every later WaitToDropBomb adds 3 to the delay values.
    /// </summary>
    bool timeSucess;
    bool blastHandled;
    bool winHandled;
    bool detectedHandled;
    /// <summary>
    /// WaitToDropBomb hides its three rating panels at the start of every drop.
    /// </summary>
    public L6RatingManager rm;

    /// <summary>
    /// True only during the 3-second resume countdown, so Escape cannot reopen the pause menu
    /// halfway through it.
    /// </summary>
    bool Isunpause  = false;
    public int secondBmbdropTime;

    /// <summary>
    /// Static mirror of whether the BONDAM bomb is selected; set in Start and WaitToDropBomb.
    /// </summary>
    public static bool BB;


    /// <summary>
    /// Passed as the level id to every GameAnalytics progression event (Start, Fail, Complete).
    /// </summary>
    [SerializeField]
    private string Level_Name;








    /// <summary>
    /// Runs before Start, so the static instance and countdown are ready before other scripts read
    /// them in their own Start.
    /// </summary>
    void Awake()
	{
		instance = this;
        AudioListener.volume = 1;
        // The string form of StartCoroutine lets StopCoroutine stop it by name; uiBar appears 1.8
        // seconds later.
        StartCoroutine("WaitToShowUI");
        // PlayerPrefs.GetFloat returns 0 for a key that was never saved, so without a stored
        // masterVolume the game starts silent.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // The blue bomb uses its own countdown length; every other bomb starts from delay.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
        {
            countdown = delay;
        }
        

        
        bombsSafeCount = 0;

        // The +5 bonus is added after countdown was set, so the first countdown uses the plain
        // value. Later drops copy delay from the raised sources; for example, realTime 20 becomes
        // 25, and the next WaitToDropBomb sets delay to 25.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay = delay + 5;
            delayBlue = delayBlue + 5;
            delayPUCHAKAYA = delayPUCHAKAYA + 5;
            realTime = realTime + 5;
            DrealTime = DrealTime + 5;
        }

    }




    private void Start()
    {
        Ads_Punish.blastedTimes = 0;

        // Both branches hide the three rating panels and enable rm; they differ only in the log
        // text.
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


        // Each hint overlay matches a bomb type. WaitToDropBomb repeats these checks and also
        // hides the hints that do not apply.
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


        // The watermelon bomb replaces the active countdown length with delayPUCHAKAYA.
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

        // Loads the saved collectible count into the static counter that rotateCollectible keeps.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");

        bombsSafeCount = 0;
        // Started by name so the restart methods can stop a drop still in progress with
        // StopCoroutine("WaitToDropBomb").
        StartCoroutine("WaitToDropBomb", 1);
        lvl9.twoBombsSafe = false;

        GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, Level_Name);
    }



    /// <summary>
    /// Keeps the timer-bonus buttons in step with timeIncreaseClicked, and opens the pause menu
    /// from Escape, which is also the Android back button.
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


        // Escape is ignored after a blast, and also while a resume countdown is running.
        if (!L6Blast.hasExploded)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!Isunpause)
                {
                    Pause();
                }
            
            }
           
        }

    }


    /// <summary>
    /// Polls static outcome flags every physics step; each branch below stays active for as long as
    /// its flag stays set.
    /// </summary>
    void FixedUpdate()
    {
        // Turns on the red alert once five or fewer units remain. For example, with delay 20 the
        // overlay turns red when countdown reaches 5. If delay is 5 or less, both checks hold at
        // reset, and the black block below wins because it runs second.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }


        // An exact float-to-int equality, so it holds just when countdown has been set to delay,
        // as the blast branch does.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }




        // hasExploded stays true until a restart method clears it. Meanwhile the HUD, spawn spot
        // and start effect are hidden, and the respawn sound and this object's AudioSource are
        // enabled.
        if (L6Blast.hasExploded)
        {
            Bombfollow.enabled = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            BombSpot.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;

            L6Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;



            // Reaches through the static L6Bomb.instance, so a live L6Bomb must exist when a blast
            // is flagged.
            L6Bomb.instance.onGround = false;
            timert.SetActive(false);
            // waitGO shows the game-over panel one scaled second later.
            if (!blastHandled)
                StartCoroutine("waitGO", 1);
            hintMenu.SetActive(false);

            // Resets countdown so the next step's equality check switches the overlay back to
            // black.
            countdown = delay;

            if (!blastHandled)
                GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);
            blastHandled = true;





        }


        // Detection follows the same teardown as a blast but ends on the Detected panel. It leaves
        // countdown and the timert object as they are.
        if (L24RedZone1.inRedZone)
        {
            Bombfollow.enabled = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            BombSpot.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;
           
            L6Bomb.instance.onGround = false;
            if (!detectedHandled)
                StartCoroutine("waitGODetected", 1);
            hintMenu.SetActive(false);


            if (!detectedHandled)
                GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);
            detectedHandled = true;

        }
        else
        {
            detectedHandled = false;
        }

        // rotateCollectible raises rikaTouched; offRikaSFX clears it straight away so the next
        // step does not start the sound again.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");

        }

        // While nothing has exploded and the case is untouched, a completed case check turns off
        // the case_touch component.
        if (!L6Blast.hasExploded)
        {
            blastHandled = false;
            if (!case_touch.caseTouched)
            {
                if(caseChecklvl9.Casebombsucess)
                {
                    case_touch.instance.enabled = false;
                }
                
            }
        }

        if (bombsSafeCount != 1)
        {
            winHandled = false;
        }

        // A single safe bomb wins this level. Dropping is stopped, the HUD is hidden and the won
        // panel is scheduled for half a second later.
        if (bombsSafeCount == 1)
        {
            Bombfollow.enabled = false;
            BombSpot.SetActive(false);
            twoBombsSafe = true;
            StopCoroutine("WaitToDropBomb");
            L6Blast.blastSound = true;
            L6Bomb.instance.onGround = false;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            if (!winHandled)
                StartCoroutine("WIN_delay", 1);

            // Takes one bomb off the shared counter and floors it at 0. For example, 1 becomes 0
            // and the text shows "0"; 3 becomes 2 and the text is not rewritten here.
            if (!winHandled)
                Bomb_Count_Display.Instance.Bomb_Count -= 1;

            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }

            if (!winHandled)
                GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, Level_Name);
            winHandled = true;
        }




    }//FIXED UPDATE








    /// <summary>
    /// Uses scaled time, so it needs Time.timeScale above 0 to finish.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }


    /// <summary>
    /// Sets a near-zero time scale to freeze play and waits in real time, since scaled waits would
    /// barely advance. Then it clears the shop's GranadaAdClicked flag and hands off to
    /// hintpausewait.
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
    /// Freezes play, swaps the hint and game-over panels for the blueprint image, then lets
    /// hintpausewait stop time completely.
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
    /// Polls realtimeSinceStartup each frame for one real second under a near-zero scale, then sets
    /// timeScale to 0 so play stays fully stopped until a close handler restores it.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1.0f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 0;
    }

    /// <summary>
    /// A delayed form of IncreaseTime: after one real second it applies the same +3 bonus and shows
    /// the confirmation panel, then stops time.
    /// </summary>
    IEnumerator hintTimerpause(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1.0f;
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
    /// Started by name so a restart can cancel the panel before it appears.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1.0f);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }


    IEnumerator waitGODetected()
    {
        yield return new WaitForSeconds(1.0f);
        Detected.SetActive(true);
        touchDisabler.SetActive(true);
    }




    /// <summary>
    /// Restart after a blast. Named coroutines are stopped first, so a pending drop or game-over
    /// panel cannot fire after the reset.
    /// </summary>
    public void startAfterGOver()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");

        // Every spawned bomb is found by tag, whichever prefab it came from.
        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);


        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        // Bomb_Count_Display keeps OriginalCount as the level's starting count; the display text
        // is rewritten to match.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        // Clearing hasExploded ends FixedUpdate's failure branch. WaitToDropBomb then starts a
        // fresh drop.
        L6Blast.hasExploded = false;
        timert.SetActive(true);
        StartCoroutine("WaitToDropBomb", 1);
    }



    /// <summary>
    /// Restart after detection. Detection never hides timert, so unlike startAfterGOver this does
    /// not reactivate it.
    /// </summary>
    public void startAfterDetected()
    {
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");

        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);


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
        L6Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }



    /// <summary>
    /// Performs the same reset as startAfterGOver.
    /// </summary>
    public void startAfterGOverLib()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");

        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);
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
        L6Blast.hasExploded = false;
        timert.SetActive(true);
        StartCoroutine("WaitToDropBomb", 1);
    }



    /// <summary>
    /// Counterpart of startAfterDetected, called from a different button.
    /// </summary>
    public void startAfterDetectedLib()
    {
        StopCoroutine("waitGODetected");
        StopCoroutine("WaitToDropBomb");

        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);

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
        L6Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

    }



    /// <summary>
    /// Mid-round retry. It counts as one more blast for Ads_Punish, resets the transparency
    /// animation, hides the rating panels and drops a new bomb.
    /// </summary>
    public void retry()
    {
        Ads_Punish.blastedTimes = Ads_Punish.blastedTimes + 1;
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);
        L6RatingManager.instance.welldonePanel.SetActive(false);
        L6RatingManager.instance.awesomePanel.SetActive(false);
        L6RatingManager.instance.nicePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        L6Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }


    /// <summary>
    /// Same reset as retry, but it leaves the transparency animation and rating panels alone.
    /// </summary>
    public void retryLib()
    {
        Ads_Punish.blastedTimes = Ads_Punish.blastedTimes + 1;
        StopCoroutine("WaitToDropBomb");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        L6Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }





    /// <summary>
    /// Retry from the win screen. WIN_delay is stopped so the won panel cannot reappear after the
    /// reset, and the fan, case-check and success flags from the finished round are cleared.
    /// </summary>
    public void WINretry()
    {

        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        fan12.forcep = false;
        fan13.forcep = false;

        L6RatingManager.instance.welldonePanel.SetActive(false);
        L6RatingManager.instance.awesomePanel.SetActive(false);
        L6RatingManager.instance.nicePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        caseCheckGarage.Casebombsucess = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        L6success.instance.bomb1sucess = false;
        L6Blast.hasExploded = false;
        bombsSafeCount = 0;
        StartCoroutine("WaitToDropBomb", 1);
    }





    /// <summary>
    /// A shorter win-screen reset: it hides only the awesome rating panel and does not touch the
    /// fan or case flags.
    /// </summary>
    public void WINretryLib()
    {


        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        GameObject[] cloneBombs = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (GameObject cloneBomb in cloneBombs)
            Destroy(cloneBomb);

        L6RatingManager.instance.awesomePanel.SetActive(false);
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        bombsSafeCount = 0;
        twoBombsSafe = false;
        won.SetActive(false);
        touchDisabler.SetActive(false);
        L6Blast.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// The flag is cleared before waiting so FixedUpdate does not restart this while the sound
    /// plays for one second.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        rikaSFX.enabled = false;
    }



    /// <summary>
    /// These case-success flags are static and outlive the scene, so they are cleared before the
    /// next level loads.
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

    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2.0f);
        bombStartFx.SetActive(false);
    }






    /// <summary>
    /// Runs at level start and after every restart. It redoes the hint overlays, countdown length
    /// and BB flag from PlayerPrefs, then spawns the chosen bomb.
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


        // delay is rebuilt from its source on every drop, so the timer bonus below is added once
        // per drop on top of that base.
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



        // For example, realTime 20 with the bonus active gives delay 23. delayBlue already
        // carries the bonus from when it was used.
        if (timeSucess)
        {
            delay = delay + 3;
        }

        // Checked after the bonus, so the blue bomb's length, already raised, replaces everything
        // above.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }




        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
            
        }



        // Writes PlayerPrefs to disk now rather than on a normal quit.
        PlayerPrefs.Save();
        // offBsfx hides the start effect after one second; waitfx, started after the spawn, hides
        // it again after two.
        StartCoroutine("offBsfx");


        if (!Iscreated1)
        {
            
                yield return new WaitForSeconds(0.0f);
                bombStartFx.SetActive(true);
                HrespawnSFX.enabled = false;

                Iscreated1 = false;
                // Only the first selected flag in this order spawns: blue, red, yellow, freeBomb2,
                // single TNT, double TNT, watermelon, BONDAM. With no flag set, the free bomb
                // spawns.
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
                // Re-enabled here because every outcome path turns it off.
                Bombfollow.enabled = true;
                StartCoroutine("waitfx");
                
        }



    }




    /// <summary>
    /// Uses scaled time, so uiBar stays hidden while Time.timeScale is 0.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        
        uiBar.SetActive(true);


    }


    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5.0f);
    }


    public static bool Onebombsafe = false;


    public void showRewarded()
    {
       
    }

  
    /// <summary>
    /// Freezes play at timeScale 0, shows the pause menu and closes the HUD, hint, game-over and
    /// shop panels.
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

    #region PAUSEGAME
    /// <summary>
    /// When the app goes to the background mid-round, the pause menu opens, unless a blast happened
    /// or the timer-bonus or blueprint flow is running.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool && !L6Blast.hasExploded && _bool && !timeIncreaseClicked && !bPrintClicked)
        {
            print("paused");
            Pause();
        }

        else
        {
            print("resumed");
        }
    }
    #endregion




    /// <summary>
    /// Hides the pause menu at once. Play resumes only after the 3-second Ready countdown.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
        
        
        
    }

    /// <summary>
    /// Counts in real time because timeScale is near zero. It restores normal speed and the HUD,
    /// then clears Isunpause so Escape works again.
    /// </summary>
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3.0f;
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
    /// AudioListener.volume is global, so this silences every source. The unmute button shows only
    /// while muted.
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
    /// timeScale goes back to 1 first: MM's WaitForSeconds calls use scaled time and would never
    /// finish while paused.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }


    /// <summary>
    /// Shows the loading bar for one second before the async load starts, and sets
    /// allowSceneActivation four seconds after that.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1.0f);

        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4.0f);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// Same as NextLevel4: clears the static case-success flags, then loads LeveltoLoad.
    /// </summary>
    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));

    }


    /// <summary>
    /// Same timing as MM; loads the given build index.
    /// </summary>
    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4.0f);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// Stops time and blocks touches while the hint menu is open.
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


    /// <summary>
    /// Reverses showHINTMenu: time, HUD and touches come back at once, with no countdown.
    /// </summary>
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
    /// bPrintClicked keeps a trip to the background from reopening the pause menu while the
    /// blueprint shows.
    /// </summary>
    public void showBluePrint()
    {
       
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }


    /// <summary>
    /// Adds the bonus at once and sets timeSucess so later drops add it again. For example, delay
    /// 20 becomes 23 now, and the next drop with realTime 20 also sets 23.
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
    /// After a blast, closing the blueprint restarts the round once the countdown ends; otherwise
    /// play simply resumes.
    /// </summary>
    public void CloseBP()
    {

        if (L6Blast.hasExploded)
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
    /// Resumes after a 3-second real-time countdown and clears bPrintClicked so auto-pause works
    /// again.
    /// </summary>
    IEnumerator closeBP(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3.0f;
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
    /// Same countdown, then runs startAfterGOver to clear the blast and drop a new bomb.
    /// </summary>
    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3.0f;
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
    /// Same split as CloseBP, for the timer-bonus confirmation panel.
    /// </summary>
    public void CloseTimerSucess()
    {

        if (L6Blast.hasExploded)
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
    /// Resumes after a 3-second real-time countdown. timeIncreaseClicked stays set, so the bonus
    /// buttons remain locked.
    /// </summary>
    IEnumerator closeTimerSucess(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3.0f;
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


    /// <summary>
    /// After a blast, the same countdown leads into startAfterGOver.
    /// </summary>
    IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3.0f;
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








    /// <summary>
    /// Waits in scaled time, then hides the start effect shown for the drop.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1f);
        bombStartFx.SetActive(false);
    }
}
