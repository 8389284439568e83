/*
 * Runs one level: Awake and Start read PlayerPrefs to size the timers and pick the hint markers,
 * then a chain of coroutines started by name spawns the selected bomb at bomb1Pos and, 6.5 seconds
 * later, its duplicate at bomb2Pos. FixedUpdate polls static flags on other classes
 * (lvl26Blast.hasExploded, arREDZONE.inRedZone, rotateCollectible.rikaTouched) and the local
 * bombsSafeCount. From these it drives the red alert, enters the lost, detected or won state, and
 * logs GameAnalytics progression. Button handlers then clear those flags, destroy every
 * Bomb1-tagged object, reset the counters and restart spawning through WaitToDropBombGO. Pause,
 * hint, blueprint and extra-time flows freeze play by lowering Time.timeScale and waiting on real
 * time, and scene changes go through an async load behind a loading bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK; 
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Scene controller reached through the static instance; most of its state is inspector-wired
/// objects plus static flags that other scripts read or write.
/// </summary>
public class Lvl26Manager : MonoBehaviour
{
    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource HrespawnSFX;
    public GameObject waveFX;
    public GameObject won;
    /// <summary>
    /// Spawn gate: both spawn coroutines only instantiate bombs while this is false.
    /// </summary>
    private bool Iscreated1;
    /// <summary>
    /// Assigned in Awake, so it is valid only from then on and refers to whichever manager woke
    /// last.
    /// </summary>
    public static Lvl26Manager instance;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject unmute;
    public GameObject GOver;
    public GameObject Detected;
    public bool bombOneSafe;
    public GameObject uiBar;
    public AudioSource uiSfx;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public GameObject exitHINT1;
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    public bool win1;

    /// <summary>
    /// Bombs made safe in the current attempt; FixedUpdate treats 1 as partial progress and 2 as
    /// the win, and every reset path sets it back to 0.
    /// </summary>
    public int bombsSafeCount;

    /// <summary>
    /// Extra-time buttons whose interactable state and label Update rewrites every frame from
    /// timeIncreaseClicked.
    /// </summary>
    public Button TimerButton1;
    public Button TimerButton2;

    public Text TimerTxT1;
    public Text TimerTxT2;

    public GameObject BombSpot;
    public GameObject BombSpot1;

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

    [Header("Dup bombs1")]
    public GameObject freeBombDUP;
    public GameObject freeBomb2DUP;
    public GameObject blueBombDUP;
    public GameObject redBombDUP;
    public GameObject yellowBombDUP;
    public GameObject singleTNTbombDUP;
    public GameObject doubleTNTbombDUP;
    public GameObject watermelonBombDUP;
    public GameObject BondamBombDUP;

    /// <summary>
    /// Spawn points: the first bomb is instantiated at bomb1Pos, its duplicate at bomb2Pos, each
    /// with that transform's rotation.
    /// </summary>
    public Transform bomb1Pos;
    public Transform bomb2Pos;


    /// <summary>
    /// Each spawn overwrites the matching handle; cleanup does not go through these but finds bombs
    /// by the Bomb1 tag.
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

    private GameObject freeBombCloneDUP;
    private GameObject freeBomb2CloneDUP;
    private GameObject blueBombCloneDUP;
    private GameObject redBombCloneDUP;
    private GameObject yellowBombCloneDUP;
    private GameObject singleTNTBombCloneDUP;
    private GameObject doubleTNTBombCloneDUP;
    private GameObject waterMelonbombCloneDUP;
    private GameObject BondamBombCloneDUP;

    [Header("BombStartFx")]
    public GameObject bombStartFx;
    public GameObject bombStartFxDup1;

    public GameObject adWarning;

    public GameObject pauseMenuB;
    public GameObject AdB;
    public GameObject retryB;
    public GameObject ThirdEye;

    /// <summary>
    /// Build index handed to SceneManager.LoadSceneAsync by NextLevel.
    /// </summary>
    public int LeveltoLoad;
    [Header("TIMER")]
    public   int delay;
    public  int delayBlue;
    public int delayPUCHAKAYA;

    public  int realTime;
    public int DrealTime;

    public int adwatchNtimer;
    /// <summary>
    /// Static, so it is shared with other scripts and keeps its value across scene loads;
    /// FixedUpdate only reads it.
    /// </summary>
    public static float countdown;

    public GameObject hintMenu;

    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// Static flags for the open blueprint and extra-time flows; OnApplicationPause reads them so
    /// that backgrounding the app does not open the pause menu over those panels.
    /// </summary>
    public static bool bPrintClicked;
    public static bool timeIncreaseClicked;

    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    private bool loadingDone;
    private AsyncOperation operation;
    /// <summary>
    /// Build index of the main menu scene, loaded by Mainmenu.
    /// </summary>
    public int mainmenuScene;
    public GameObject Ready;

    /// <summary>
    /// Enabled while an overlay is up so the level cannot be touched behind it; every flow that
    /// shows an overlay disables it again when closing.
    /// </summary>
    public GameObject touchDisabler; 

    /// <summary>
    /// Set once extra time has been bought; every later respawn through WaitToDropBombGO then adds
    /// 3 seconds to the timer bases.
    /// </summary>
    bool timeSucess;

    public Lvl26RatingManager rm;

    /// <summary>
    /// True during the 3-second resume countdown so that Escape cannot reopen the pause menu
    /// halfway through it.
    /// </summary>
    bool Isunpause;
    bool failHandled;
    bool detectedHandled;
    bool winHandled;
    public static  bool Onebombsafe=false;

    /// <summary>
    /// Static flag for the BONDAM bomb selection; Start sets it either way, while the spawn
    /// coroutines only ever clear it.
    /// </summary>
    public static bool BB;
    public GameObject Timer;

    void Awake()
    {
        // Assigned before anything else so other objects can reach this manager from their own
        // Start.
        instance = this;

        // Overwritten three lines below by the saved master volume.
        AudioListener.volume = 1;

        // Reveals the UI bar after 1.8 seconds of scaled time.
        StartCoroutine("WaitToShowUI");
        // PlayerPrefs.GetFloat returns 0 for a key that was never saved, so with no saved volume
        // the listener starts silent.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // The bonus is added to every base before any spawn copies one into delay; for example
        // delay 20 and realTime 20 both become 25, so respawns through WaitToDropBombGO keep the
        // bonus too.
        if (PlayerPrefs.GetInt ("+5SecActive") == 1)
        {
            delay += 5;
            delayBlue += 5;
            delayPUCHAKAYA += 5;
             
            realTime += 5;
            DrealTime += 5;
        }

        // Reset progress and hide the rating panels so the scene never opens on a leftover result.
        bombsSafeCount = 0;
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
    }

    void Start()
    {
       
        // Retry counter starts each level at zero; RetryCase increments it.
        Ads_Punish.blastedTimes = 0;

        // Path hints are shown only for the bomb types they belong to; WaitToDropBombGO refreshes
        // them again on every respawn.
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            singlewayHINT.SetActive(true);

        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            doublewayHINT.SetActive(true);

        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(true);
            exitHINT1.SetActive(true);
        }

        // Watermelon uses its own timer base from the very first bomb.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }

        if (PlayerPrefs.GetInt ("BONDAMbombselected") == 1)
        {
           BB = true;
        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Copies the persisted collectible count into the static on rotateCollectible.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        // Started by name so that StopCoroutine with the same name can stop it in the win branch;
        // Unity's string StopCoroutine only stops coroutines that were started with a string.
        StartCoroutine("WaitToDropBomb" , 1);
        // Start, Fail and Complete events all use the inspector-set Level_Name, so analytics can
        // pair the attempts of this level.
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);   
    }
    /// <summary>
    /// Progression name sent with every GameAnalytics event from this level.
    /// </summary>
    [SerializeField]
    string Level_Name;

    void Update()
    {
        // Once extra time is used, both buttons read Used and stay disabled for as long as the
        // static flag stays true.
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

        // Escape is what Unity reports for the Android back button; it is ignored after an
        // explosion and during the resume countdown.
        if (!lvl26Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
            Pause();
    }

    void FixedUpdate()
    {
        // Red alert is on whenever five or fewer seconds remain; for example countdown 4.2 enables
        // imgRed, hides imgBlack and sets the alert animation.
        if (countdown <= 5)
        {
            imgRed.enabled = true;

            anim.SetBool("alert", true);

            imgBlack.enabled = false;
        }

        // Exact equality with the timer base only holds while countdown sits at its reset value,
        // which is how the black frame and calm animation return after a respawn.
        if (countdown == delay)
        {
            imgBlack.enabled = true;

            imgRed.enabled = false;

            anim.SetBool("alert", false);
        }

        // This branch runs once per loss; startAfterGOver has to clear lvl26Blast.hasExploded to
        // leave the lost state, and meanwhile markers, start effects, the timer and the gameplay
        // buttons stay hidden.
        if (lvl26Blast.hasExploded && !failHandled)           // handles the losing 
        {
            failHandled = true;

            bombStartFx.SetActive(false);
            bombStartFxDup1.SetActive(false);
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            HrespawnSFX.enabled = true;
            lvl26Blast.blastSound = true;
            lvl26Bomb.instance.onGround = false;
            Timer.SetActive(false);
            GOver.SetActive(true);
            StartCoroutine("waitGO", 1);

            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            hintMenu.SetActive(false);

            // Stops pending spawns so no bomb appears over the game-over screen.
            StopCoroutine("WaitToDropBombGO");
            StopCoroutine("WaitToDropBomb2");
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }
        else if (!lvl26Blast.hasExploded)
        {
            failHandled = false;
        }

        // Detection mirrors losing, but it also enables this object's own AudioSource and removes
        // every Bomb1-tagged bomb at once; startAfterDETECTED clears arREDZONE.inRedZone to leave
        // it.
        if (arREDZONE.inRedZone && !detectedHandled)
        {
            detectedHandled = true;
            bombStartFx.SetActive(false);
            bombStartFxDup1.SetActive(false);
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            HrespawnSFX.enabled = true;

            GetComponent<AudioSource>().enabled = true;

            lvl26Bomb.instance.onGround = false;

            StartCoroutine("waitDetected", 1);

            
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            hintMenu.SetActive(false);

            foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            {
                Destroy(bomb);
            }

            StopCoroutine("WaitToDropBombGO");
            StopCoroutine("WaitToDropBomb2");
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }
        else if (!arREDZONE.inRedZone)
        {
            detectedHandled = false;
        }

        // offRikaSFX clears rikaTouched before it waits, so the sound starts once per touch rather
        // than on every step.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // While exactly one bomb is safe, the counter drops by one each physics step and is
        // clamped at 1; for example from 3 it goes to 2, then to 1, and only then is the text
        // updated to show 1.
        if (bombsSafeCount == 1)
        {
            Bomb_Count_Display.Instance.Bomb_Count -=  1;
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

        // Win state: pending spawns are stopped, markers and gameplay buttons are hidden, and
        // WIN_delay shows the win panel after half a second.
        if (bombsSafeCount == 2 && !winHandled)          // handles the levels passing trigger
        {
            winHandled = true;
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            lvl26Blast.blastSound = true;
            lvl26Bomb.instance.onGround = false;

            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);

            StartCoroutine("WIN_delay", 1);

            // From a count of 1 this gives 0, which is clamped to 1 and shown, then 1 is
            // subtracted again so the second clamp shows 0; the display therefore ends at zero.
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 1)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 1;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }

            // Achievement progress is only reported for a signed-in user, and the result callback
            // ignores the outcome.
            if (Social.localUser.authenticated)
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool success) =>
                {
                });

            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);  
        }
        else if (bombsSafeCount != 2)
        {
            winHandled = false;
        }
    }

    /// <summary>
    /// Clears the shop's grenade-ad flag after about one frame of near-freeze, then hands over to
    /// hintpausewait to stop time completely.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        // A tiny nonzero timeScale keeps play effectively frozen while frames still run; the loop
        // waits on realtimeSinceStartup because scaled waits would barely advance.
        Time.timeScale = .00001F;

        float pauseEndTime = Time.realtimeSinceStartup + .0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
            ShopManager.instance.GranadaAdClicked = false;
        StartCoroutine(hintpausewait(1));

    }

    /// <summary>
    /// Blueprint view: after about one frame of near-freeze it swaps the hint menu and game-over
    /// panel for the blueprint image, then stops time completely.
    /// </summary>
    IEnumerator hintpause(int p)
    {
        Time.timeScale = .00001F;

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
    /// Holds the near-freeze for one real second before setting timeScale to 0; closeBP, closeBPGO
    /// and the timer-success closers later restore it to 1.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {
        Time.timeScale = .00001F;

        float pauseEndTime = Time.realtimeSinceStartup + 1F;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        
         

        Time.timeScale = 0;
       
    }

    /// <summary>
    /// Extra-time purchase: after one real second it shows the confirmation panel, marks the
    /// purchase and adds 3 seconds to the current and blue bases; timeSucess makes every later
    /// respawn add 3 more.
    /// </summary>
    IEnumerator hintTimerpause(int p)
    {             
        Time.timeScale = .00001F;

        float pauseEndTime = Time.realtimeSinceStartup + 1F;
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
    /// Runs on scaled time, so it cannot finish while time is stopped; once it does, touches behind
    /// the panel are blocked.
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
    /// Restart after losing. Clearing hasExploded first keeps the lose branch in FixedUpdate from
    /// running again; then pending spawns stop, bombs are destroyed, the counter returns to
    /// OriginalCount and the buttons and timer reappear before WaitToDropBombGO respawns with no
    /// wait.
    /// </summary>
    public void startAfterGOver()
    {
        lvl26Blast.hasExploded = false;

        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        bombsSafeCount = 0;

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        AdB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        Timer.SetActive(true);
        
        StartCoroutine("WaitToDropBombGO" , 1);
    }

    /// <summary>
    /// Restart after detection, following the same reset order as startAfterGOver; the Timer object
    /// is left alone because the detection path never hid it.
    /// </summary>
    public void startAfterDETECTED()
    {
        

        arREDZONE.inRedZone = false;
        

        StopCoroutine("waitDetected");
        StopCoroutine("WaitToDropBombGO");
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        Detected.SetActive(false);
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        AdB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        StartCoroutine("WaitToDropBombGO" , 1);
    }

    /// <summary>
    /// Hides both start effects two seconds after a first spawn.
    /// </summary>
    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
        bombStartFxDup1.SetActive(false);
    }

    /// <summary>
    /// Flag is cleared before the wait so FixedUpdate does not start this again during the
    /// one-second sound.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }

    /// <summary>
    /// First spawn: marks the first spot, waits 1.5 seconds, then instantiates exactly one prefab
    /// chosen by the first set flag in the order blue, red, yellow, freeBomb2, single TNT, double
    /// TNT, watermelon, BONDAM, otherwise the free bomb. It then starts waitfx for the start effect
    /// and WaitToDropBomb2 for the duplicate.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {
        BombSpot.SetActive(true);

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }



        // Cleared before spawning so FixedUpdate does not treat the new bomb as already exploded.
        lvl26Blast.hasExploded = false;

        // offBsfx finishes after one second, before the start effect turns on at 1.5 seconds, so
        // here it is waitfx that hides the effect.
        StartCoroutine("offBsfx");

        if (!Iscreated1)
        {
            yield return new WaitForSeconds(1.5f);


            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;

            Iscreated1 = false;
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
                // Blue bombs run on their own base instead of the default delay.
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

           
             
            StartCoroutine("waitfx");
            StartCoroutine("WaitToDropBomb2");

        }
    }                           // handles bomb spawn

    /// <summary>
    /// Respawn after a retry or restart: unlike the first spawn it refreshes the hint markers from
    /// PlayerPrefs, rebuilds delay from realTime or the watermelon base, and spawns after a single
    /// frame.
    /// </summary>
    IEnumerator WaitToDropBombGO()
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
            exitHINT1.SetActive(true);
        }
           
        else
        {
            exitHINT.SetActive(false);
            exitHINT1.SetActive(false);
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

        // delay is rebuilt before this +3 on every respawn; delayBlue got its +3 in
        // hintTimerpause, so with realTime 20 delay is 23 each time and delayBlue 25 stays 28.
        if (timeSucess)
        {
            delay += 3;
             
        }

        // Applied after the bonus, so a blue bomb always uses the raised delayBlue.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }
        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
           rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }

        PlayerPrefs.Save();

        lvl26Blast.hasExploded = false;

        StartCoroutine("offBsfx");

        if (!Iscreated1)
        {
            // A zero-second wait still yields one frame before spawning.
            yield return new WaitForSeconds(0);


            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;

            Iscreated1 = false;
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
            StartCoroutine("waitfx");
            StartCoroutine("WaitToDropBomb2");

        }
    }

    /// <summary>
    /// Duplicate spawn 6.5 seconds of scaled time after it starts, using the same selection order
    /// as the first bomb but the DUP prefabs at bomb2Pos; the win, lose and retry paths stop it by
    /// name so a pending duplicate does not appear after the attempt ends.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        StartCoroutine("offBsfx");

       

        yield return new WaitForSeconds(6.5f);
        BombSpot1.SetActive(true);
        bombStartFxDup1.SetActive(true);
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

    }                        // handles second bomb spawn

    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f); 
        uiBar.SetActive(true);
    }

    /// <summary>
    /// Hides the ad warning five seconds after it starts.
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
    /// Stops time completely, shows the pause menu, hides every gameplay button and shop panel and
    /// blocks touches; Unpause undoes this after a countdown.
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
    /// Backgrounding the app pauses only during normal play: not after an explosion, not while the
    /// extra-time or blueprint flows are open and not during the tutorial.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if(_bool && !lvl26Blast.hasExploded
            && !timeIncreaseClicked
            && !bPrintClicked)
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
    /// Closes the menu at once but resumes play only after the 3-second Ready countdown in the
    /// Pause(int) overload.
    /// </summary>
    public void Unpause()
    {

        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }

    /// <summary>
    /// Chosen by its int argument; waits three seconds of real time because scaled time is almost
    /// stopped, then restores normal speed and the buttons.
    /// </summary>
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        Time.timeScale = .00001F;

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
    /// Changes only the global listener volume; the saved masterVolume is not written, so the next
    /// scene load applies it again.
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
    /// Manual retry during play: counts the attempt in Ads_Punish.blastedTimes, removes bombs,
    /// hides the rating and win panels, restores the counter and respawns through WaitToDropBombGO.
    /// </summary>
    public void RetryCase() // handles Retry button
    {
        StopCoroutine("WaitToDropBombGO");


        StopCoroutine("WaitToDropBomb2");

        Ads_Punish.blastedTimes += 1;

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }


        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Lvl26RatingManager.instance.welldonePanel.SetActive(false);
        Lvl26RatingManager.instance.awesomePanel.SetActive(false);
        Lvl26RatingManager.instance.nicePanel.SetActive(false);


        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        won.SetActive(false);
        blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);
    }

    /// <summary>
    /// Replay from the win screen; stopping WIN_delay first keeps a pending win panel from
    /// appearing over the new attempt, and touchDisabler is cleared because WIN_delay enabled it.
    /// </summary>
    public void WINRetryCase()
    {
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WIN_delay");

        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Lvl26RatingManager.instance.welldonePanel.SetActive(false);
        Lvl26RatingManager.instance.awesomePanel.SetActive(false);
        Lvl26RatingManager.instance.nicePanel.SetActive(false);


        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        won.SetActive(false);
        touchDisabler.SetActive(false); 
        lvl26Blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);
    }

    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// timeScale is restored first because MM waits in scaled time and would never continue from a
    /// paused state.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1f;
        StartCoroutine(MM(mainmenuScene));
    }
    /// <summary>
    /// Shows the loading bar, starts the async load after one second and sets allowSceneActivation
    /// four seconds later.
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
    /// Clears the static success flags on the three case-check classes before loading LeveltoLoad,
    /// so the next level does not start with them set.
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
    /// Stops time completely while the hint menu is open; CloseHintMenu reverses every change made
    /// here.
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
    /// The blueprint flag is set before the freeze so OnApplicationPause leaves the blueprint view
    /// alone.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
        
    }

    /// <summary>
    /// Marks the extra time as used at once, so Update locks both buttons, and clears the blueprint
    /// flag.
    /// </summary>
    public void IncreaseTime()
    {           
        timeIncreaseClicked = true;
        bPrintClicked = false;
            StartCoroutine(hintTimerpause(0));    
        
    }



    /// <summary>
    /// After a loss the 3-second countdown ends by restarting through startAfterGOver; otherwise
    /// play simply resumes.
    /// </summary>
    public void CloseBP()
    {
        if (lvl26Blast.hasExploded)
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
        Time.timeScale = .00001F;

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
    /// startAfterGOver already re-shows the buttons and clears touchDisabler, so the calls after it
    /// leave that state unchanged.
    /// </summary>
    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = .00001F;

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
    /// Same pattern as CloseBP: after a loss the countdown ends in startAfterGOver, otherwise play
    /// resumes with the extra seconds.
    /// </summary>
    public void CloseTimerSucess()
    {
        
        if (lvl26Blast.hasExploded)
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
        Time.timeScale = .00001F;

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
        touchDisabler.SetActive(false);
    }

    IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = .00001F;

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

    }
    /// <summary>
    /// Started at the top of each spawn coroutine; in WaitToDropBombGO the effect turns on one
    /// frame later, so this is what hides it about a second after a respawn.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1f);

        bombStartFx.SetActive(false);
        bombStartFxDup1.SetActive(false);
    }
}
