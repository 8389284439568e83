/*
 * Runs one bomb level from spawn to result. Awake and Start read the saved bomb choice and volume
 * from PlayerPrefs, and WaitToDropBombAtSTART spawns the chosen bomb prefab. FixedUpdate polls
 * static success and explosion flags owned by other classes to decide between a win and a failure.
 * A win shows the won panel after a short delay and reports completion to GameAnalytics and the
 * Social API; a failure shows the game-over panel and reports a fail event. The retry methods and
 * startAfterGOverICEBOMB undo that state in a fixed order and restart WaitToDropBomb for a fresh
 * bomb. Pause, hint, blueprint and extra-time panels freeze play through Time.timeScale and resume
 * through coroutines that wait in real time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GameAnalyticsSDK;

/// <summary>
/// Other code reaches it through the static instance field. Its static flags belong to the class
/// rather than the object, so they keep their values when the scene is reloaded.
/// </summary>
public class lvl10 : MonoBehaviour
{

    /// <summary>
    /// Gates the spawn block in both drop coroutines, which spawn only while it is false.
    /// </summary>
    bool Iscreated1;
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
    /// <summary>
    /// Every bomb prefab is created at this transform's position and rotation.
    /// </summary>
    public Transform bomb1Pos;

    /// <summary>
    /// Each holds the latest spawned instance of one bomb type. The retry methods find bombs by the
    /// Bomb1 tag rather than through these fields.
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
	/// Base value that WaitToDropBomb copies into delay for every bomb except the watermelon and
	/// blue ones.
	/// </summary>
	public int realTime;
    public int adwatchNtimer;
    public int DrealTime;
    /// <summary>
    /// It is static, so any code reading lvl10.countdown shares it and it survives scene loads. In
    /// this class FixedUpdate reads it, and the failure branches reset it.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Assigned in Awake; if more than one lvl10 exists, the last one to wake owns it.
    /// </summary>
    public static lvl10 instance;
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject pauseMenuB;
    public GameObject AdB;
    public GameObject retryB;
    public GameObject ThirdEye;
    public GameObject unmute;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public GameObject Gover;
    public bool retryClicked;
    public int LeveltoLoad;
    public GameObject adWarning;
    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// Static flags for the blueprint and extra-time flows. Besides driving the UI, both keep
    /// OnApplicationPause from opening the pause menu while those flows run.
    /// </summary>
    public static bool bPrintClicked;
    public static bool timeIncreaseClicked;
    /// <summary>
    /// Update rewrites the state of these buttons and texts every frame from timeIncreaseClicked.
    /// </summary>
    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;
    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;
    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    /// <summary>
    /// Holds the scene load started by MM or loadLvl; each load replaces it.
    /// </summary>
    AsyncOperation operation;
    public int mainmenuScene;
	/// <summary>
	/// Every reset path restores win1 enabled and win2 disabled as the starting collider state.
	/// </summary>
	public BoxCollider win1;
	public BoxCollider win2;
	public GameObject Ready;
	/// <summary>
	/// Full-screen blocker that is switched on whenever gameplay input must be ignored: pause,
	/// hint, game over and win.
	/// </summary>
	public GameObject touchDisabler;
    /// <summary>
    /// Becomes true once the extra-time reward is granted. After that, every WaitToDropBomb adds 3
    /// to the delays.
    /// </summary>
    bool timeSucess;
    public sucessIndicatorlvl10 si;
    public ratingManagerIce rm;
    public ratingCrime rc;
    /// <summary>
    /// True during the three-second resume countdown, so Escape can't reopen the pause menu partway
    /// through it.
    /// </summary>
    bool Isunpause;

    bool winReported;
    bool failReported;

    public GameObject Timer;

    [SerializeField]
    private string Level_Name;

    public static bool Onebombsafe = false;

    /// <summary>
    /// Static mirror of whether the BONDAM bomb is the saved choice. Start sets it either way;
    /// WaitToDropBomb only ever clears it.
    /// </summary>
    public static bool BB = false;


    private void Awake()
    {
    	AudioListener.volume = 1;
        instance = this;
        StartCoroutine("WaitToShowUI");

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved selection every bomb
        // check fails and countdown ends as delay.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
        {
            countdown = delay;
        }

        if(PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            countdown = delayPUCHAKAYA;
        }
        else if (PlayerPrefs.GetInt("blueBombselected") != 1)
        {
            countdown = delay;
        }

        // GetFloat returns 0 when masterVolume was never saved, so a first launch starts silent.
        // This value replaces the 1 set at the top of Awake.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // Clears both success flags so values left over from an earlier run can't trigger the win
        // check on the first physics step.
        si.bomb1sucess = false;
        sucessIndicator2.bomb2sucess = false;
        // The +5 bonus is applied after countdown was chosen, so it changes the delay fields used
        // by later spawns and resets, not the current countdown. Example: delay 20 becomes 25, and
        // a failure reset later sets countdown to 25.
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
		// A level start zeroes the counter that Retry and RetryCrime raise by one on each retry.
		Ads_Punish.blastedTimes = 0;

        // The hint panels for the selected bomb are only switched on here. WaitToDropBomb later
        // turns each one on or off to match the current choice.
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
            
        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Loads the saved collectible count into the static field that rotateCollectible uses.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");

        // First bomb of the level; every later bomb comes from WaitToDropBomb.
        StartCoroutine("WaitToDropBombAtSTART", 1);
		
		// GameAnalytics
		GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }

    void Update()
    {
        // Mirrors timeIncreaseClicked onto both extra-time buttons every frame, so the reward can
        // be taken once until the flag is cleared. Because the flag is static, it stays set across
        // a reload of the scene.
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



        // Unity maps the Android back button to Escape. It opens the pause menu unless the bomb
        // has exploded or the resume countdown is already running.
        if (!blastlvl10.hasExploded)
        if (Input.GetKeyDown(KeyCode.Escape))
            if (!Isunpause)
                Pause();
    }

    /// <summary>
    /// Polls the shared flags on every physics step. The win and fail branches run once per attempt;
    /// the retry methods clear the flags and allow them to run again.
    /// </summary>
    void FixedUpdate()
    {
        // Example: once countdown is 5 or below, the timer swaps to the red image and the alert
        // animation starts.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }

        // Exact compare of the float countdown with the int delay. It matches when countdown was
        // just assigned from delay, as the failure branch does, and that switches the timer back
        // to black.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }


        // While bomb1sucess stays true, the bomb count drops by one each physics step, and the
        // first check holds it at a floor of 1.
        if (sucessIndicatorlvl10.instance.bomb1sucess)
        {
            Bomb_Count_Display.Instance.Bomb_Count--;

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

        if (sucessIndicator2.bomb2sucess)
        {
            Bomb_Count_Display.Instance.Bomb_Count--;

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


        // A win needs both success flags. WaitToDropBomb is stopped by name, which reaches it
        // because it is always started with the string overload, so a pending respawn can't drop a
        // bomb on the finished level.
        if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess && !winReported)
        {
            winReported = true;
            StopCoroutine("WaitToDropBomb");

            blastIce.blastSound = true;
            BombSpot.SetActive(false);
			BombSpot1.SetActive(false);

            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);

            StartCoroutine("WIN_delay", 1);
			
            // Progress is reported only for a signed-in local user. 100 marks the achievement
            // complete, and the callback ignores the result.
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f , (bool success) =>
            {
                 return;
            });
            }
			
			// GameAnalytics
			GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
        }


        // Together with the next block, this covers every explosion while bomb2sucess is false,
        // whatever bomb1sucess is. Both blocks run the same fail sequence.
        if (blastlvl10.hasExploded && sucessIndicatorlvl10.instance.bomb1sucess == false && sucessIndicator2.bomb2sucess == false && !failReported)
        {
            failReported = true;
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;

            blastlvl10.blastSound = true;

            gameObject.GetComponent<AudioSource>().enabled = true;
            // Resets the timer, which also lets the countdown == delay check restore the black
            // timer image.
            countdown = delay;

            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            Timer.SetActive(false);
            BombSpot.SetActive(false);
			BombSpot1.SetActive(false);
            // The game-over panel appears one second later through waitGO. It is started by name
            // so that startAfterGOverICEBOMB can cancel it.
            StartCoroutine("waitGO", 1);

            hintMenu.SetActive(false);
			
			// GameAnalytics
			GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }

        if (blastlvl10.hasExploded && sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess == false && !failReported)
        {
            failReported = true;
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;

            blastlvl10.blastSound = true;

            gameObject.GetComponent<AudioSource>().enabled = true;
            countdown = delay;

            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            Timer.SetActive(false);
            BombSpot.SetActive(false);
			BombSpot1.SetActive(false);
            StartCoroutine("waitGO", 1);

            hintMenu.SetActive(false);
			
			// GameAnalytics
			GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }

        // offRikaSFX clears rikaTouched at once, so a single touch starts one coroutine rather
        // than one per physics step.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }
    }

    /// <summary>
    /// Nearly freezes time and waits 0.0001 s of real time, about one frame. It then clears the
    /// shop's GranadaAdClicked flag and hands over to hintpausewait, which stops time fully.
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
    /// Blueprint flow: after about one real-time frame it hides the hint and game-over panels and
    /// shows the blueprint image, then lets hintpausewait stop time.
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
        Gover.SetActive(false);
        showBluePrintIMG.SetActive(true);

        StartCoroutine(hintpausewait(1));
    }
    /// <summary>
    /// Holds timeScale near zero for one real second, then sets it to exactly 0. The loop uses
    /// realtimeSinceStartup because scaled time barely moves here. Play resumes through closeBP,
    /// closeBPGO or the timer-close coroutines, which set timeScale back to 1.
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
    /// Grants the extra time after one real second. It sets timeSucess for later spawns and adds 3
    /// to delay and delayBlue right away. Example: delay 20 becomes 23 for the next countdown
    /// reset.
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
        Gover.SetActive(false);

        delay += 3;
        delayBlue += 3;

        StartCoroutine(hintpausewait(1));
    }

    /// <summary>
    /// WaitForSeconds runs on scaled time, so this delay stretches if timeScale is lowered in the
    /// meantime.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1f);
        Gover.SetActive(true);

        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Continues play after a game over. It performs the same reset as the retry methods, but it
    /// leaves Bomb1-tagged objects in place, leaves the won and rating panels untouched and does
    /// not count a retry. The flags are cleared before WaitToDropBomb starts, because otherwise
    /// FixedUpdate would rerun the fail branch on the next physics step.
    /// </summary>
    public void startAfterGOverICEBOMB()
    {
        StopCoroutine("waitGO");
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        win1.GetComponent<BoxCollider>().enabled = true;
        win2.GetComponent<BoxCollider>().enabled = false;
        fireChimney.instance.chimneyON = false;
        fireChimney.instance.enabled = true;
        bomb1Ice.instance.isMoving = false;
        fireChimney.instance.fire.SetActive(false);
        fireChimney.instance.fLight.SetActive(true);

        sucessIndicatorlvl10.instance.bomb1sucess = false;
        sucessIndicator2.bomb2sucess = false;

        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        blastlvl10.hasExploded = false;
        blastIce.hasExploded = false;
        Timer.SetActive(true);

        // Restores the bomb count from Bomb_Count_Display's OriginalCount and rewrites its text to
        // match.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        StartCoroutine("WaitToDropBomb", 1);
        winReported = false;
        failReported = false;

        level2Ice.instance.startIce();
    }

    /// <summary>
    /// Spawns the level's first bomb 1.5 scaled seconds after Start. The selection chain checks
    /// blue, red, yellow, freeBomb2, single TNT, double TNT, watermelon, BONDAM, then falls back to
    /// freeBomb. If several PlayerPrefs flags are 1 the earliest wins, and with no flags set the
    /// freeBomb prefab spawns.
    /// </summary>
    IEnumerator WaitToDropBombAtSTART()
    {
        // Cleared before the wait so a stale static explosion flag can't trigger the fail branch
        // during the delay.
        blastlvl10.hasExploded = false;

        BombSpot.SetActive(true);
		
		
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(1.5f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            // The blue and watermelon choices also switch delay to their own timer lengths,
            // including any +5 bonus added in Awake.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
                delay = delayBlue;
            }
            else
            if (PlayerPrefs.GetInt("redBombselected") == 1)
            {
                redBombClone = Instantiate(redBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            if (PlayerPrefs.GetInt("yellowBombselected") == 1)
            {
                yellowBombClone = Instantiate(yellowBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
                {
                    freeBomb2Clone = Instantiate(freeBomb2, bomb1Pos.position, bomb1Pos.rotation);
                }

            else
            if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            {
                singleTNTBombClone = Instantiate(singleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            {
                doubleTNTBombClone = Instantiate(doubleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
            {
                waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
                delay = delayPUCHAKAYA;
            }
            else
            if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
        }
    }

    /// <summary>
    /// Respawn coroutine used by every reset path. It rebuilds the hint panels, picks delay, and
    /// spawns after a zero-second wait using the same priority chain as WaitToDropBombAtSTART.
    /// Unlike that coroutine, the spawn chain itself leaves delay unchanged.
    /// </summary>
    IEnumerator WaitToDropBomb()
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

        // Example: with realTime 20 and timeSucess true, a default bomb gets delay 23. For a blue
        // bomb, delay is then replaced by delayBlue below.
        if(PlayerPrefs.GetInt("WatermelonBombselected") == 1)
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
        }

        // This runs after the +3 step, so a blue bomb gets a delayBlue value that already includes
        // the extra time.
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

        // Writes PlayerPrefs to disk before the spawn.
        PlayerPrefs.Save();

        blastlvl10.hasExploded = false;
        // Hides bombStartFx one second after the spawn block below shows it.
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(0.0f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            if (PlayerPrefs.GetInt("redBombselected") == 1)
            {
                redBombClone = Instantiate(redBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            if (PlayerPrefs.GetInt("yellowBombselected") == 1)
            {
                yellowBombClone = Instantiate(yellowBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
            {
                freeBomb2Clone = Instantiate(freeBomb2, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            {
                singleTNTBombClone = Instantiate(singleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            {
                doubleTNTBombClone = Instantiate(doubleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
            {
                waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
        }
    }

    /// <summary>
    /// Started from Awake; shows the UI bar 1.8 scaled seconds after the level loads.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }

    /// <summary>
    /// Hides the ad warning after five scaled seconds.
    /// </summary>
    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5f);
        this.adWarning.SetActive(false);
    }

    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        rikaSFX.enabled = false;
    }

    public void showRewarded()
    {
    }

    /// <summary>
    /// Stops time completely and swaps the gameplay buttons for the pause panel. It also closes the
    /// three shop panels through ShopManager.instance, so that instance has to exist. Play resumes
    /// through Unpause.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenuB.SetActive(true);
        uiSfx.enabled = true;
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        ThirdEye.SetActive(false);
        AdB.SetActive(false);
        touchDisabler.SetActive(true);

        hintMenu.SetActive(false);

        Gover.SetActive(false);

        ShopManager.instance.bombShop.SetActive(false);
        ShopManager.instance.bombShopN.SetActive(false);
        ShopManager.instance.bombShopL.SetActive(false);


    }

    /// <summary>
    /// Unity passes true when the app goes to the background. The menu opens only if blastlvl10
    /// reports no explosion, neither reward flow is active and no tutorial is showing.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool && !blastlvl10.hasExploded && _bool && !timeIncreaseClicked && !bPrintClicked)
        {
            if (!TutorialShow.OnTutorialShowing)
            {
                print("paused");
                Pause();
            }
        }
        else
            print("resumed");
    }

    /// <summary>
    /// Resumes through a three-second Ready countdown instead of restoring time at once.
    /// </summary>
    public void Unpause()
    {

        Ready.SetActive(true);
        // Calls the coroutine overload Pause(int), not Pause().
        StartCoroutine(Pause(3));
        pauseMenuB.SetActive(false);
    }

    /// <summary>
    /// The wait is always three real seconds, whatever p is. realtimeSinceStartup keeps advancing
    /// while timeScale is near zero.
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
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
        Isunpause = false;
    }

    /// <summary>
    /// Sets the global AudioListener volume, which silences every source in the scene.
    /// </summary>
    public void Mute()
    {
        AudioListener.volume = 0;
        unmute.SetActive(true);
        uiSfx.enabled = true;
    }

    public void unMute()
    {
        // Restores full volume, not the saved masterVolume value that Awake reads.
        AudioListener.volume = 1;
        unmute.SetActive(false);
        uiSfx.enabled = false;
    }

    /// <summary>
    /// Reset after a failed attempt. It stops both pending drop coroutines, destroys every
    /// Bomb1-tagged object and counts a retry in Ads_Punish.blastedTimes. It then restores
    /// counters, colliders, chimney state and success flags, hides the rating panels and queues a
    /// new bomb through WaitToDropBomb.
    /// </summary>
    public void Retry()
    {
        BombSpot.SetActive(false);
		BombSpot1.SetActive(false);
        // level2Ice's drop coroutine is stopped by name as well, so neither script spawns into the
        // scene being reset.
        level2Ice.instance.StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb");

		GameObject[] bomb1s = GameObject.FindGameObjectsWithTag("Bomb1");
        Ads_Punish.blastedTimes += 1;
		foreach (GameObject bomb in bomb1s)
			Destroy (bomb);

		pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        win1.GetComponent<BoxCollider>().enabled = true;
        win2.GetComponent<BoxCollider>().enabled = false;
        fireChimney.instance.chimneyON = false;
        fireChimney.instance.enabled = true;
        bomb1Ice.instance.isMoving = false;
        fireChimney.instance.fire.SetActive(false);
        fireChimney.instance.fLight.SetActive(true);

        sucessIndicatorlvl10.instance.bomb1sucess = false;

        ratingManagerIce.instance.welldonePanel.SetActive(false);
        ratingManagerIce.instance.awesomePanel.SetActive(false);
        ratingManagerIce.instance.nicePanel.SetActive(false);

        sucessIndicator2.bomb2sucess = false;
        sucessIndicatorlvl10.instance.bomb1sucess = false;

        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        Timer.SetActive(true);
        winReported = false;
        failReported = false;

        // The explosion flags are cleared before the new drop starts, so FixedUpdate does not
        // rerun the fail branch.
        blastlvl10.hasExploded = false;
        blastIce.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

        won.SetActive(false);
        level2Ice.instance.startIce();
    }

    /// <summary>
    /// Same reset as Retry, except that it leaves the ratingManagerIce panels as they are.
    /// </summary>
    public void RetryCrime()
    {
        BombSpot.SetActive(false);
		BombSpot1.SetActive(false);
        level2Ice.instance.StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb");

		GameObject[] bomb1s = GameObject.FindGameObjectsWithTag("Bomb1");
        Ads_Punish.blastedTimes += 1;
		foreach (GameObject bomb in bomb1s)
			Destroy (bomb);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        win1.GetComponent<BoxCollider>().enabled = true;
        win2.GetComponent<BoxCollider>().enabled = false;
        fireChimney.instance.chimneyON = false;
        fireChimney.instance.enabled = true;
        bomb1Ice.instance.isMoving = false;
        fireChimney.instance.fire.SetActive(false);
        fireChimney.instance.fLight.SetActive(true);

        sucessIndicatorlvl10.instance.bomb1sucess = false;
        sucessIndicator2.bomb2sucess = false;

        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        Timer.SetActive(true);
        winReported = false;
        failReported = false;

        blastlvl10.hasExploded = false;
        blastIce.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

        won.SetActive(false);
        level2Ice.instance.startIce();
    }

    /// <summary>
    /// Replays a won level. It cancels WIN_delay so the won panel can't reappear and lifts the
    /// touch blocker, then resets like Retry without counting a retry.
    /// </summary>
    public void WINRetry()
    {
        StopCoroutine("WIN_delay");
        level2Ice.instance.StopCoroutine("WaitToDropBomb");

		GameObject[] bomb1s = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (GameObject bomb in bomb1s)
			Destroy (bomb);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        win1.GetComponent<BoxCollider>().enabled = true;
        win2.GetComponent<BoxCollider>().enabled = false;
        fireChimney.instance.chimneyON = false;
        fireChimney.instance.enabled = true;
        bomb1Ice.instance.isMoving = false;
        fireChimney.instance.fire.SetActive(false);
        fireChimney.instance.fLight.SetActive(true);

        sucessIndicatorlvl10.instance.bomb1sucess = false;

        ratingManagerIce.instance.welldonePanel.SetActive(false);
        ratingManagerIce.instance.awesomePanel.SetActive(false);
        ratingManagerIce.instance.nicePanel.SetActive(false);

        sucessIndicator2.bomb2sucess = false;

        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        blastlvl10.hasExploded = false;
        blastIce.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

        winReported = false;
        failReported = false;
        won.SetActive(false);
        level2Ice.instance.startIce();
    }

    /// <summary>
    /// Same as WINRetry, except that it does not hide the rating panels.
    /// </summary>
    public void WINRetryCrime()
    {
        StopCoroutine("WIN_delay");
        level2Ice.instance.StopCoroutine("WaitToDropBomb");

		GameObject[] bomb1s = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (GameObject bomb in bomb1s)
			Destroy (bomb);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        win1.GetComponent<BoxCollider>().enabled = true;
        win2.GetComponent<BoxCollider>().enabled = false;
        fireChimney.instance.chimneyON = false;
        fireChimney.instance.enabled = true;
        bomb1Ice.instance.isMoving = false;
        fireChimney.instance.fire.SetActive(false);
        fireChimney.instance.fLight.SetActive(true);

        sucessIndicatorlvl10.instance.bomb1sucess = false;
        sucessIndicator2.bomb2sucess = false;

        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        blastlvl10.hasExploded = false;
        blastIce.hasExploded = false;
        StartCoroutine("WaitToDropBomb", 1);

        winReported = false;
        failReported = false;
        won.SetActive(false);
        level2Ice.instance.startIce();
    }

    /// <summary>
    /// timeScale goes back to 1 first because MM waits with WaitForSeconds, which never finishes
    /// while time is stopped by a pause.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;

        sucessIndicator2.bomb2sucess = false;
        blastlvl10.hasExploded = false;

        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar and waits one second. It then starts the asynchronous load of the
    /// given build index and sets allowSceneActivation four seconds later.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
        sucessIndicator2.bomb2sucess = false;
        blastlvl10.hasExploded = false;
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// NextlvlAD and NextLevel load LeveltoLoad in exactly the same way.
    /// </summary>
    public void NextlvlAD()
    {
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    public void NextLevel()
    {
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    /// <summary>
    /// Unlike Mainmenu, it does not reset timeScale, so time must be running for its scaled
    /// one-second wait to finish.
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
    /// Opens the hint menu with time fully stopped. CloseHintMenu reverses every step and sets
    /// timeScale back to 1.
    /// </summary>
    public void showHINTMenu()
    {

        hintMenu.SetActive(true);
        uiSfx.enabled = true;
        pauseMenu.SetActive(false);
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

        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Time.timeScale = 1;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// bPrintClicked stays true until closeBP or closeBPGO finishes. That also stops the app-pause
    /// handler from opening the pause menu over the blueprint.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;

        StartCoroutine(hintpause(1));
    }

    /// <summary>
    /// Marks the reward as used at once and clears bPrintClicked. hintTimerpause adds the time
    /// itself one real second later.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(1));
    }

    /// <summary>
    /// Picks how to resume. While the bomb is intact, play resumes after a plain three-second
    /// countdown; after an explosion it continues through startAfterGOverICEBOMB.
    /// </summary>
    public void CloseBP()
    {
        if (blastlvl10.hasExploded == false)
        {
            showBluePrintIMG.SetActive(false);

            Ready.SetActive(true);
            StartCoroutine(closeBP(3));
        }
        else
        {
            showBluePrintIMG.SetActive(false);
            Ready.SetActive(true);
            StartCoroutine(closeBPGO(3));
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
        bPrintClicked = false;

        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// startAfterGOverICEBOMB runs only after timeScale is back to 1, so the scaled waits in the
    /// respawn can proceed.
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
        bPrintClicked = false;
        startAfterGOverICEBOMB();
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Same split as CloseBP, for the extra-time panel.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (blastlvl10.hasExploded == false)
        {
            timerIncreasedPanel.SetActive(false);

            Ready.SetActive(true);
            StartCoroutine(closeTimerSucess(3));
        }
        else
        {
            timerIncreasedPanel.SetActive(false);
            Ready.SetActive(true);
            StartCoroutine(closeTimerSucessGO(3));
        }
    }

    /// <summary>
    /// Works like closeBP but leaves bPrintClicked unchanged.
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

        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Continues after a game over once the extra time is granted, in the same way as closeBPGO.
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
        startAfterGOverICEBOMB();
        touchDisabler.SetActive(false);
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
    }

    /// <summary>
    /// Shows the won panel half a scaled second after the win and blocks touches behind it. The WIN
    /// retry methods stop it by name.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }

    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1f);
        bombStartFx.SetActive(false);
    }

    private static System.Action<bool> dgl;

}
