/*
 * Runs one bomb-defusal round and the screens around it. Start drops the selected bomb type at the
 * first spot, and that drop starts three timed coroutines that add duplicate bombs at three more
 * spots. FixedUpdate polls shared static state every physics step: the explosion flag from
 * DHblast1 leads to the game-over screen, and bombsSafeCount reaching 4 leads to the win screen.
 * Retry, game-over recovery, hint, blueprint and extra-time flows stop the named drop coroutines,
 * destroy every object tagged "Bomb1", reset the bomb counter and restart through
 * WaitToDropBombGO. Pauses freeze Time.timeScale and wait on real time, and scene changes go
 * through an async load that activates after a fixed delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GameAnalyticsSDK;

public class DuplexHouseManager : MonoBehaviour {
	public static bool Onebombsafe = false;
    bool Iscreated1;
    bool failHandled;
    bool winHandled;
    public GameObject waveFX;
    public GameObject won;
    public GameObject BombSpot;
    public GameObject BombSpot1;
    public GameObject BombSpot2;
    public GameObject BombSpot3;

    [Header("SFX")]
    public AudioSource HrespawnSFX;

    [Header("Bombs")] //Bombs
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
    public Transform bomb3Pos;
    public Transform bomb4Pos;
    GameObject freeBombClone;
    GameObject freeBomb2Clone;
    GameObject blueBombClone;
    GameObject redBombClone;
    GameObject yellowBombClone;
    GameObject singleTNTBombClone;
    GameObject doubleTNTBombClone;
    GameObject waterMelonbombClone;
    GameObject BondamBombClone;

    [Header("TIMER")] //Timer
    public int delay;
    public int delayBlue;
    public int delayPUCHAKAYA;
    /// <summary>
    /// Base round length that WaitToDropBombGO copies back into delay on every restart when the
    /// watermelon bomb is not selected, so a watermelon value from an earlier run does not carry
    /// over.
    /// </summary>
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static so that other scripts can drive it. FixedUpdate reads it to switch the timer art, and
    /// an explosion resets it to delay.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake to the most recently woken manager, so a later scene's manager replaces the
    /// earlier reference.
    /// </summary>
    public static DuplexHouseManager instance;
    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")] //BombStartFx
    public GameObject bombStartFx;
    public GameObject bombStartFxDup1;
    public GameObject bombStartFxDup2;
    public GameObject bombStartFxDup3;

    [Header("UI")] //UI
    public GameObject pauseMenu;
    public GameObject unmute;
    public GameObject GOver;
    public bool bombOneSafe;
    public GameObject uiBar;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;

    //case check
    public bool win1;
    /// <summary>
    /// Number of bombs defused in the current run, read every fixed step. Each value from 1 to 3
    /// pins the on-screen counter, and 4 ends the round as a win. RetryCase, WINRetryCase and
    /// startAfterGOver reset it to 0.
    /// </summary>
    public int bombsSafeCount;


    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;

    // Duplex Bombs



    [Header("Dup bombs1")] //Bombs1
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

    [Header("Dup bombs2")] //Bombs2
    public GameObject freeBombDUP2;
    public GameObject freeBomb2DUP2;
    public GameObject blueBombDUP2;
    public GameObject redBombDUP2;
    public GameObject yellowBombDUP2;
    public GameObject singleTNTbombDUP2;
    public GameObject doubleTNTbombDUP2;
    public GameObject watermelonBombDUP2;
    public GameObject BondamBombDUP2;
    GameObject freeBombCloneDUP2;
    GameObject freeBomb2CloneDUP2;
    GameObject blueBombCloneDUP2;
    GameObject redBombCloneDUP2;
    GameObject yellowBombCloneDUP2;
    GameObject singleTNTBombCloneDUP2;
    GameObject doubleTNTBombCloneDUP2;
    GameObject waterMelonbombCloneDUP2;
    GameObject BondamBombCloneDUP2;

    [Header("Dup bombs3")] //Bombs3
    public GameObject freeBombDUP3;
    public GameObject freeBomb2DUP3;
    public GameObject blueBombDUP3;
    public GameObject redBombDUP3;
    public GameObject yellowBombDUP3;
    public GameObject singleTNTbombDUP3;
    public GameObject doubleTNTbombDUP3;
    public GameObject watermelonBombDUP3;
    public GameObject BondamBombDUP3;
    GameObject freeBombCloneDUP3;
    GameObject freeBomb2CloneDUP3;
    GameObject blueBombCloneDUP3;
    GameObject redBombCloneDUP3;
    GameObject yellowBombCloneDUP3;
    GameObject singleTNTBombCloneDUP3;
    GameObject doubleTNTBombCloneDUP3;
    GameObject waterMelonbombCloneDUP3;
    GameObject BondamBombCloneDUP3;
    public GameObject adWarning;


    public GameObject pauseMenuB;
    public GameObject AdB;

    public GameObject retryB;
    public GameObject ThirdEye;

    /// <summary>
    /// Build index that NextLevel passes to SceneManager.LoadSceneAsync.
    /// </summary>
    public int LeveltoLoad;


    public GameObject hintMenu;

    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;

    /// <summary>
    /// True while the blueprint flow is open. It keeps OnApplicationPause from opening the pause
    /// menu over it, and closeBP and closeBPGO clear it.
    /// </summary>
    public static bool bPrintClicked;
    /// <summary>
    /// True once the extra-time boost has been used. Update reads it every frame to disable both
    /// timer buttons and label them "Used". The closeTimerSucess coroutines set it back to false.
    /// </summary>
    public static bool timeIncreaseClicked;

    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;

    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    /// <summary>
    /// Handle of the scene load started by MM or loadLvl. Those coroutines set allowSceneActivation
    /// on it after waiting.
    /// </summary>
    AsyncOperation operation;
    /// <summary>
    /// Build index of the main menu scene.
    /// </summary>
    public int mainmenuScene;
    public GameObject Ready;
    public GameObject touchDisabler;
    /// <summary>
    /// Set once the extra-time boost succeeds. From then on, every restart through WaitToDropBombGO
    /// adds 3 seconds to the round again.
    /// </summary>
    bool timeSucess;

    public DuplexRatingManager rm;

    /// <summary>
    /// True during the three-second resume countdown, so that Escape cannot reopen the pause menu
    /// while the game is coming out of a pause.
    /// </summary>
    bool Isunpause;
    /// <summary>
    /// Static flag raised by both retry paths and lowered one second later by retryStop.
    /// </summary>
    public static bool retryClicked;
    /// <summary>
    /// Static flag that is true only when the Bondam bomb is the saved selection. Start and both
    /// drop coroutines refresh it from PlayerPrefs.
    /// </summary>
    public static bool BB;

    public GameObject Timer;

    /// <summary>
    /// Level name sent with every GameAnalytics progression event (Start, Fail and Complete), so it
    /// must match across the three calls.
    /// </summary>
    [SerializeField] string Level_Name;

	void Awake () {
		// Other scripts reach this manager through the static instance, so it is set before
		// anything else here runs.
		instance = this;
		AudioListener.volume = 1f;
		StartCoroutine ("WaitToShowUI");
		// Replaces the volume set just above with the saved master volume.
		AudioListener.volume = PlayerPrefs.GetFloat ("masterVolume");

		// The rating panels are hidden at load so that only the win flow can show them.
		bombsSafeCount = 0;
		rm.awesomePanel.SetActive (false);
		rm.welldonePanel.SetActive (false);
		rm.nicePanel.SetActive (false);

		// The "+5SecActive" preference lengthens every timer by 5 seconds for this scene, for
		// example a delay of 30 becoming 35. Because it is applied in Awake, the values that Start
		// and later restarts copy into delay already include it.
		if (PlayerPrefs.GetInt ("+5SecActive") == 1) {
			delay += 5;
			delayBlue += 5;
			delayPUCHAKAYA += 5;
			realTime += 5;
			DrealTime += 5;
		}

	}

	void Start () {
		// Clears the blast counter that RetryCase increments, so that count is kept per scene
		// load.
		Ads_Punish.blastedTimes = 0;

		// Shows the path hints for the selected bomb type. Here they are only switched on.
		// WaitToDropBombGO also switches them off when the selection differs.
		if (PlayerPrefs.GetInt ("singleTNTBombselected") == 1) {
			singlewayHINT.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("doubleTNTBombselected") == 1) {
			doublewayHINT.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("redBombselected") == 1) {
			exitHINT.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("WatermelonBombselected") == 1) {
			delay = delayPUCHAKAYA;
		}
		if (PlayerPrefs.GetInt ("BONDAMbombselected") == 1) {
			BB = true;
		}
		if (PlayerPrefs.GetInt ("BONDAMbombselected") != 1) {
			BB = false;
		}

		// Loads the saved collectible total into the static counter that rotateCollectible uses.
		rotateCollectible.rikasCollected = PlayerPrefs.GetInt ("RikaSaved");

        // Started by name, so that the StopCoroutine("...") calls elsewhere can find the
        // coroutine. StopCoroutine with a string only stops coroutines that were started with a
        // string.
        StartCoroutine("WaitToDropBomb", 1);
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);

    }

    void Update()
    {
        // Runs every frame, so the timer buttons always show the boost state, including when
        // closeTimerSucess clears the flag.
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

        // Escape opens the pause menu only while no bomb has exploded and no resume countdown is
        // running.
        if (DHblast1.hasExploded == false)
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
        // Red alert art and animation stay on while five or fewer seconds remain.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;

        }
        // The comparison is exact, so the black timer comes back only when countdown is set to
        // delay exactly, as the explosion branch below does.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }

        // Game-over path. It runs on every fixed step while the explosion flag stays set. It hides
        // the bomb effects and spots, re-arms the respawn sound, resets countdown, shows the
        // game-over screen after one second, hides the HUD buttons, stops the restart and
        // duplicate drop coroutines, and logs a Fail event.
        if (DHblast1.hasExploded == true)
        {
            bombStartFx.SetActive(false);
            bombStartFxDup1.SetActive(false);
            bombStartFxDup2.SetActive(false);
            bombStartFxDup3.SetActive(false);
            HrespawnSFX.enabled = true;
            DHblast1.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            DHbomb1.instance.onGround = false;
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            BombSpot2.SetActive(false);
            BombSpot3.SetActive(false);
            countdown = delay;
            if (!failHandled)
            {
                StartCoroutine("waitGO", 1);
            }
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            hintMenu.SetActive(false);

            StopCoroutine("WaitToDropBombGO");
            StopCoroutine("WaitToDropBomb2");
            StopCoroutine("WaitToDropBomb3");
            StopCoroutine("WaitToDropBomb4");

            if (!failHandled)
            {
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            }
            failHandled = true;

        }
        else
        {
            failHandled = false;
        }

        // The touch flag is cleared inside offRikaSFX, so the sound is enabled once per touch and
        // disabled again one second later.
        if (rotateCollectible.rikaTouched == true)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // Pins the counter at 3 while one bomb is safe. For example, from 4 the decrement gives 3,
        // the first clamp sets 3 and shows "3", and the lower checks do not match. On each later
        // step the decrement gives 2 and the first clamp restores 3.
        if (bombsSafeCount == 1)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 3)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 3;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 2)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 2;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

            }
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

        // Pins the counter at 2 while two bombs are safe. From 3 the decrement gives 2, the first
        // clamp sets 3, shows it and subtracts again to 2, and the second clamp shows "2". The
        // same chain repeats on every later step.
        if (bombsSafeCount == 2)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 3)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 3;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 2)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 2;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

            }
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

        // Pins the counter at 1 while three bombs are safe. The first two clamps each set their
        // value, show it and subtract 1, so 3 becomes 2, then 1, and the third clamp shows "1".
        if (bombsSafeCount == 3)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 3)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 3;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;

            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 2)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 2;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;

            }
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



        // Win path. It stops the drop coroutines, plays the wave effect, hides the bomb spots and
        // HUD buttons, shows the win screen after half a second, drops the counter to 0, reports
        // full achievement progress when the local user is signed in, and logs a Complete event.
        if (bombsSafeCount == 4)
        {
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");
            StopCoroutine("WaitToDropBomb3");
            StopCoroutine("WaitToDropBomb4");
            waveFX.SetActive(true);
            DHblast1.blastSound = true;
            DHbomb1.instance.onGround = false;
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            BombSpot2.SetActive(false);
            BombSpot3.SetActive(false);
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            if (!winHandled)
            {
                StartCoroutine("WIN_delay", 1);
            }
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            if (Social.localUser.authenticated && !winHandled)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, success => { });
            }

            if (!winHandled)
            {
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
            }
            winHandled = true;

        }
        else
        {
            winHandled = false;
        }

    }

    /// <summary>
    /// Waits on real time while the game is nearly frozen, clears the shop's grenade-ad flag, and
    /// then hands off to hintpausewait, which leaves the game fully paused.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        // Coroutines that yield 0 still resume every frame at this scale, and realtimeSinceStartup
        // ignores timeScale, so the wait below runs at normal speed.
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }

        ShopManager.instance.GranadaAdClicked = false;

        StartCoroutine(hintpausewait(1));

    }

    /// <summary>
    /// Blueprint flow. The game is nearly frozen, the hint and game-over panels give way to the
    /// blueprint image, and hintpausewait then freezes the game completely. It stays frozen until
    /// CloseBP resumes it.
    /// </summary>
    IEnumerator hintpause(int p)
    {
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }

        hintMenu.SetActive(false);
        GOver.SetActive(false);
        showBluePrintIMG.SetActive(true);
        StartCoroutine(hintpausewait(1));
    }
    /// <summary>
    /// Holds near-zero time for one real second, then sets timeScale to 0. Only a later coroutine
    /// or method that sets timeScale back to 1 resumes play.
    /// </summary>
    IEnumerator hintpausewait(int p)
    {
        Time.timeScale = 0.00001f;
        var pauseEndTime = Time.realtimeSinceStartup + 1;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }

        Time.timeScale = 0;

    }

    /// <summary>
    /// Extra-time flow. After one real second it records the success, shows the confirmation panel,
    /// marks the boost as used and adds 3 seconds to delay and delayBlue (for example, 30 becomes
    /// 33). It then freezes the game until CloseTimerSucess resumes it.
    /// </summary>
    IEnumerator hintTimerpause(int p)
    {
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 1;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }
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
    /// The one-second WaitForSeconds is scaled time, so the game-over screen and touch blocker
    /// appear only while time is running.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }
    /// <summary>
    /// Restarts the round from the game-over state. It clears the explosion flag first so the
    /// FixedUpdate fail branch stops firing, stops pending drops, destroys every "Bomb1"-tagged
    /// object, restores the counter from OriginalCount and the HUD, and then drops again through
    /// WaitToDropBombGO.
    /// </summary>
    public void startAfterGOver()
    {
        DHblast1.hasExploded = false;
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WaitToDropBomb3");
        StopCoroutine("WaitToDropBomb4");
        foreach (var bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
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
        StartCoroutine("WaitToDropBombGO", 1);

    }

    /// <summary>
    /// Turns off all four bomb start effects two seconds after the first drop.
    /// </summary>
    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false);
        bombStartFxDup1.SetActive(false);
        bombStartFxDup2.SetActive(false);
        bombStartFxDup3.SetActive(false);
    }
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }
    /// <summary>
    /// First drop of a fresh scene. After 1.5 scaled seconds it spawns one bomb at bomb1Pos. The
    /// prefab comes from the first saved flag equal to 1, in this order: blue, red, yellow,
    /// freeBomb2, singleTNT, doubleTNT, watermelon, Bondam. When none is set, freeBomb is used. It
    /// then schedules the three duplicate drops.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {
        BombSpot.SetActive(true);
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Cleared before the wait so that FixedUpdate does not run the fail branch while the first
        // bomb is pending.
        DHblast1.hasExploded = false;
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(1.5f);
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
                // The watermelon bomb uses its own round length, set here as well as in Start.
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
            // The three duplicate drops start together, so their delays are measured from this
            // point and not from one another.
            StartCoroutine("WaitToDropBomb2");
            StartCoroutine("WaitToDropBomb3");
            StartCoroutine("WaitToDropBomb4");
        }
    }

    /// <summary>
    /// Restart drop used by retry, game-over recovery and the boost flows. It re-syncs the hints in
    /// both directions and rebuilds delay from realTime or delayPUCHAKAYA. It adds 3 when the time
    /// boost has succeeded, then lets the blue bomb override delay with delayBlue. The blue bomb
    /// gets the boost through delayBlue, which hintTimerpause has already raised. For example, with
    /// realTime 30 and delayBlue 40 before a boost: delay becomes 30, then 33, and a blue selection
    /// gives 43 on every restart. The spawn order matches WaitToDropBomb, with no wait before it.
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

        if (timeSucess == true)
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

        // Writes the preferences to disk before the new bomb is spawned.
        PlayerPrefs.Save();
        DHblast1.hasExploded = false;
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(0f);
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
            StartCoroutine("WaitToDropBomb3");
            StartCoroutine("WaitToDropBomb4");
        }
    }

    /// <summary>
    /// Second bomb, placed at bomb2Pos 25 scaled seconds after the drop that started it. It uses
    /// the first DUP prefab set and the same priority order as the first drop. WaitForSeconds uses
    /// scaled time, so any pause with timeScale 0 holds this timer.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        // Each duplicate drop schedules offBsfx, which switches off all four start effects one
        // second later. This includes the effect of the first bomb.
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(25f);
        BombSpot1.SetActive(true);
        bombStartFxDup1.SetActive(true);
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
        }
        else
        {
            freeBombCloneDUP = Instantiate(freeBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }
    }

    /// <summary>
    /// Third bomb, placed at bomb3Pos 38 scaled seconds after the first drop. It uses the DUP2
    /// prefab set and the same priority order.
    /// </summary>
    IEnumerator WaitToDropBomb3()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(38f);
        BombSpot2.SetActive(true);
        bombStartFxDup2.SetActive(true);
        StartCoroutine("offBsfx");
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            blueBombCloneDUP2 = Instantiate(blueBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            redBombCloneDUP2 = Instantiate(redBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
        {
            yellowBombCloneDUP2 = Instantiate(yellowBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
        {
            freeBomb2CloneDUP2 = Instantiate(freeBomb2DUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singleTNTBombCloneDUP2 = Instantiate(singleTNTbombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doubleTNTBombCloneDUP2 = Instantiate(doubleTNTbombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            waterMelonbombCloneDUP2 = Instantiate(watermelonBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BondamBombCloneDUP2 = Instantiate(BondamBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
        else
        {
            freeBombCloneDUP2 = Instantiate(freeBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
    }

    /// <summary>
    /// Fourth bomb, placed at bomb4Pos 43 scaled seconds after the first drop. It uses the DUP3
    /// prefab set and the same priority order.
    /// </summary>
    IEnumerator WaitToDropBomb4()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(43f);
        BombSpot3.SetActive(true);
        bombStartFxDup3.SetActive(true);
        StartCoroutine("offBsfx");
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            blueBombCloneDUP3 = Instantiate(blueBombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            redBombCloneDUP3 = Instantiate(redBombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
        {
            yellowBombCloneDUP3 = Instantiate(yellowBombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
        {
            freeBomb2CloneDUP3 = Instantiate(freeBomb2DUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singleTNTBombCloneDUP3 = Instantiate(singleTNTbombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doubleTNTBombCloneDUP3 = Instantiate(doubleTNTbombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            waterMelonbombCloneDUP3 = Instantiate(watermelonBombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BondamBombCloneDUP3 = Instantiate(BondamBombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
        else
        {
            freeBombCloneDUP3 = Instantiate(freeBombDUP3, bomb4Pos.position, bomb4Pos.rotation);
        }
    }

    /// <summary>
    /// Shows the HUD bar 1.8 seconds after Awake starts this coroutine.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }
    /// <summary>
    /// Hides the ad warning five scaled seconds after it starts.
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
    /// Freezes the game at timeScale 0 and blocks touches. It hides every other HUD element and
    /// overlay, including the shop's three bomb panels, so that only the pause menu stays visible.
    /// Unpause is the matching way out.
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
    /// Going to the background pauses the game only while the round is live and no boost flow or
    /// tutorial is showing, so those screens are not covered by the pause menu.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool == true && DHblast1.hasExploded == false && timeIncreaseClicked == false && bPrintClicked == false)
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
    /// Resume does not restart play at once. It shows the Ready overlay and starts the three-second
    /// real-time countdown in the Pause(int) coroutine.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }
    /// <summary>
    /// Resume countdown. It keeps time nearly frozen for three real seconds with Isunpause set so
    /// Escape is ignored, then restores timeScale 1 and the HUD and unblocks touches.
    /// </summary>
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 3;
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
    /// Mutes all audio through the global listener and shows the unmute button. unMute sets the
    /// volume to 1, not back to the saved level.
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
    /// Retry during play. It stops pending drops, adds one to Ads_Punish.blastedTimes and destroys
    /// every "Bomb1"-tagged object. It raises retryClicked for one second and hides all four spots,
    /// which WaitToDropBombGO reactivates as each drop happens. It resets the safe count and bomb
    /// counter, clears the explosion flag and drops again.
    /// </summary>
    public void RetryCase()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WaitToDropBomb3");
        StopCoroutine("WaitToDropBomb4");
        Ads_Punish.blastedTimes += 1;
        foreach (var bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        DHbomb1.instance.onGround = false;
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        retryClicked = true;
        StartCoroutine(retryStop());

        BombSpot.SetActive(false);
        BombSpot1.SetActive(false);
        BombSpot2.SetActive(false);
        BombSpot3.SetActive(false);

        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        won.SetActive(false);
        DHblast1.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);

    }

    /// <summary>
    /// Retry from the win screen. It also stops WIN_delay so a pending win panel cannot reappear,
    /// hides the three rating panels and removes the touch blocker that WIN_delay added. Unlike
    /// RetryCase, it does not add to the blast count.
    /// </summary>
    public void WINRetryCase()
    {
        StopCoroutine("WIN_delay");
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WaitToDropBomb3");
        StopCoroutine("WaitToDropBomb4");

        foreach (var bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);

        retryClicked = true;
        StartCoroutine(retryStop());
        DHbomb1.instance.onGround = false;
        DuplexRatingManager.instance.welldonePanel.SetActive(false);
        DuplexRatingManager.instance.awesomePanel.SetActive(false);
        DuplexRatingManager.instance.nicePanel.SetActive(false);
        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        won.SetActive(false);
        touchDisabler.SetActive(false);
        DHblast1.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);

    }


    /// <summary>
    /// timeScale must be 1 first, because MM waits with scaled WaitForSeconds and would never
    /// continue while the game is frozen.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Shows the loading bar, starts the async load after one second, and sets allowSceneActivation
    /// to true four seconds later.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// Clears the success flags on three case-check classes before loading, then loads LeveltoLoad
    /// the same way as the main menu.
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
        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }

    /// <summary>
    /// Opens the hint menu and fully freezes the game. The blueprint and extra-time buttons inside
    /// it continue from this frozen state. CloseHintMenu undoes every step.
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
    /// Sets bPrintClicked before the pause begins, so that backgrounding the app during the
    /// blueprint does not also open the pause menu.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }

    /// <summary>
    /// Marks the boost as used straight away, so Update disables both timer buttons even before
    /// hintTimerpause finishes its one-second wait.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(0));
    }

    /// <summary>
    /// Closing the blueprint resumes differently depending on the explosion flag. After a game
    /// over, closeBPGO restarts the round. Otherwise, closeBP continues the current round. Both
    /// show the Ready overlay for three real seconds first.
    /// </summary>
    public void CloseBP()
    {
        if (DHblast1.hasExploded == true)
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
    /// Three real-second countdown at near-zero time. It then restores normal speed and the HUD and
    /// clears bPrintClicked.
    /// </summary>
    IEnumerator closeBP(int p)
    {
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 3;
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
    /// Same countdown, but it calls startAfterGOver, which clears the explosion flag, removes bombs
    /// and drops a new first bomb before the HUD is restored.
    /// </summary>
    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 3;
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
    /// Same branching as CloseBP, for the extra-time confirmation panel.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (DHblast1.hasExploded == true)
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
    /// Clears timeIncreaseClicked after the countdown, so Update sets the timer buttons back to
    /// "Activate".
    /// </summary>
    IEnumerator closeTimerSucess(int p)
    {
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 3;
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
    /// Game-over variant. It restarts through startAfterGOver, and because timeSucess is set,
    /// WaitToDropBombGO adds the 3 extra seconds to the new round.
    /// </summary>
    IEnumerator closeTimerSucessGO(int p)
    {
        Time.timeScale = 0.00001f;

        var pauseEndTime = Time.realtimeSinceStartup + 3;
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
    /// Turns off all four start effects one scaled second after it starts.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false);
        bombStartFxDup1.SetActive(false);
        bombStartFxDup2.SetActive(false);
        bombStartFxDup3.SetActive(false);
    }

    /// <summary>
    /// Shows the win panel and blocks touches half a scaled second after the fourth bomb is
    /// defused. WINRetryCase stops it by name.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);

    }

    /// <summary>
    /// Keeps retryClicked raised for one scaled second after a retry.
    /// </summary>
    IEnumerator retryStop()
    {
        yield return new WaitForSeconds(1);
        retryClicked = false;
    }



}
