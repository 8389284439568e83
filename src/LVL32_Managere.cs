/*
 * Runs one level of the bomb-drop puzzle. It reads the selected bomb type from PlayerPrefs, drops
 * a first bomb at bomb1Pos and, after Second_BombDrop_Time, a second one at bomb2Pos. FixedUpdate
 * polls static flags set by other scripts (L32Blast.hasExploded, L32RedZone.inRedZone,
 * rotateCollectible.rikaTouched) and the bombsSafeCount field, and switches to the game-over,
 * detected or win screen, reporting progression to GameAnalytics. Retry and continue handlers
 * destroy every object tagged Bomb1, reset those flags and restart the drops through
 * WaitToDropBombGO. Menus pause through Time.timeScale, and most resumes run a three-second
 * real-time countdown behind the Ready panel before time returns to normal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;
using UnityEngine.SocialPlatforms;

public class LVL32_Managere : MonoBehaviour
{
  public static bool Onebombsafe = false;
  /// <summary>
  /// Private and only ever assigned false in this class, so the guards on it in the drop coroutines
  /// always pass.
  /// </summary>
  private bool Iscreated1;
  /// <summary>
  /// BombSpot and BombSpot1 are switched on as the first and second waves start and off when the
  /// round ends; won is the win screen that WIN_delay shows.
  /// </summary>
  public GameObject waveFX, won, BombSpot, BombSpot1;
  [Header("SFX")]
  public AudioSource  HrespawnSFX;
  [Header("Bombs")]
  public GameObject freeBomb;
  public GameObject freeBomb2, blueBomb, redBomb, yellowBomb, singleTNTbomb, doubleTNTbomb, watermelonBomb, BondamBomb;
  /// <summary>
  /// Spawn points for the first and second wave; every clone takes the position and rotation of its
  /// point.
  /// </summary>
  public Transform bomb1Pos, bomb2Pos;
  /// <summary>
  /// These references are assigned on each spawn, but cleanup always finds bombs through the Bomb1
  /// tag rather than through these fields.
  /// </summary>
  private GameObject freeBombClone, freeBomb2Clone, blueBombClone, redBombClone, yellowBombClone, singleTNTBombClone, doubleTNTBombClone, waterMelonbombClone, BondamBombClone;
  [Header("TIMER")]
  public int delay;
  public int delayBlue, delayPUCHAKAYA, realTime, DrealTime, adwatchNtimer;
  /// <summary>
  /// Static and shared with other scripts. At 5 or less FixedUpdate shows the red alert, and it is
  /// reset to delay when a bomb explodes.
  /// </summary>
  public static float countdown;
  /// <summary>
  /// Set in Awake, so other scripts reach whichever LVL32_Managere woke last.
  /// </summary>
  public static LVL32_Managere instance;
  public Image imgBlack, imgRed;
  public Animator anim;
  [Header("BombStartFx")]
  public GameObject bombStartFx;
    public GameObject bombStartFxDup1;
    [Header("UI")]
  public GameObject pauseMenu;
  public GameObject unmute, GOver, Detected;
  public bool bombOneSafe;
  public GameObject uiBar, singlewayHINT, doublewayHINT, exitHINT;
    public bool win1;
    /// <summary>
    /// Incremented outside this class. FixedUpdate treats 1 as one bomb safe and 2 as the win, and
    /// every retry and continue path sets it back to 0.
    /// </summary>
    public int bombsSafeCount;
  /// <summary>
  /// Three time-extension buttons that Update keeps in step with the static timeIncreaseClicked on
  /// every frame.
  /// </summary>
  public Button TimerButton1, TimerButton2, TimerButton3;
  public Text TimerTxT1, TimerTxT2, TimerTxT3;
  [Header("Dup bombs1")]
  public GameObject freeBombDUP;
  public GameObject freeBomb2DUP, blueBombDUP, redBombDUP, yellowBombDUP, singleTNTbombDUP, doubleTNTbombDUP, watermelonBombDUP, BondamBombDUP;
  private GameObject freeBombCloneDUP, freeBomb2CloneDUP, blueBombCloneDUP, redBombCloneDUP, yellowBombCloneDUP, singleTNTBombCloneDUP, doubleTNTBombCloneDUP, waterMelonbombCloneDUP, BondamBombCloneDUP;
  /// <summary>
  /// In-game buttons that are hidden together whenever a screen or menu takes over and shown
  /// together when play resumes.
  /// </summary>
  public GameObject adWarning, pauseMenuB, AdB, retryB, ThirdEye;
  /// <summary>
  /// Build index that NextLevel passes to SceneManager.LoadSceneAsync.
  /// </summary>
  public int LeveltoLoad;
  public GameObject hintMenu, showBluePrintIMG, timerIncreasedPanel;
  /// <summary>
  /// Static, so their values outlive this instance; OnApplicationPause skips the pause menu while
  /// either of them is true.
  /// </summary>
  public static bool bPrintClicked, timeIncreaseClicked;
  [Header("SFX")]
  public AudioSource rikaSFX;
  public AudioSource  uiSfx;
  [Header("Lbar")]
  public GameObject loadingBar;
  public Slider slider;
  private bool loadingDone;
  private AsyncOperation operation;
  public int mainmenuScene;
  public GameObject Ready;
  /// <summary>
  /// Full-screen blocker that is enabled while any overlay or countdown is up and disabled when
  /// play resumes.
  /// </summary>
  public GameObject touchDisabler;
  /// <summary>
  /// Set once the time extension is bought; every later WaitToDropBombGO then adds 3 seconds to
  /// delay.
  /// </summary>
  private bool timeSucess;
  public LVL32_RatingManager rm;
  /// <summary>
  /// True during the three-second resume countdown, and it makes Update ignore Escape.
  /// </summary>
  bool Isunpause;
  bool failHandled;
  bool detectedHandled;
  bool winHandled;
  /// <summary>
  /// True only when the BONDAM bomb is selected. Start sets it either way, and the drop coroutines
  /// clear it for any other bomb.
  /// </summary>
  public static bool BB;
  public GameObject Timer;

        /// <summary>
        /// Scaled seconds that WaitToDropBomb2 waits before it spawns the second-wave bomb.
        /// </summary>
        public float Second_BombDrop_Time;


  void Awake()
  {
    instance = this;
    AudioListener.volume = 1;
    StartCoroutine("WaitToShowUI");
    // Replaces the volume set just above with the saved master volume; PlayerPrefs.GetFloat
    // returns 0 when the key is absent.
    AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

    // With the +5 second bonus, each timing value rises by 5 before any drop reads it, e.g.
    // realTime 20 becomes 25.
    if (PlayerPrefs.GetInt("+5SecActive") == 1)
    {
      delay = delay + 5;
      delayBlue = delayBlue + 5;
      delayPUCHAKAYA = delayPUCHAKAYA + 5;
      realTime = realTime + 5;
      DrealTime = DrealTime + 5;
    }

    bombsSafeCount = 0;
    // The rating panels start hidden so that only the win flow shows them.
    rm.awesomePanel.SetActive(false);
    rm.welldonePanel.SetActive(false);
    rm.nicePanel.SetActive(false);
  }

  void Start()
  {
    // Resets the counter that RetryCase increments on each retry.
    Ads_Punish.blastedTimes = 0;

    // Shows the route hint for a selected TNT or red bomb; this only switches hints on, while
    // WaitToDropBombGO sets them both ways.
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

    // The watermelon bomb uses its own round length from the very first round.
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


    // Loads the saved collectible count into the static rotateCollectible counter.
    rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");

    // Started by name so that the win branch can stop it with StopCoroutine("WaitToDropBomb");
    // Unity stops a coroutine by name only if it was started by name.
    StartCoroutine("WaitToDropBomb", (1));

    // Level_Name, set in the Inspector, labels the Start, Fail and Complete events.
    GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
  }

  void Update()
  {
    // Because this runs every frame, the buttons follow the static flag with no explicit refresh;
    // once the extension is used, all three read Used and are disabled.
    if (timeIncreaseClicked == true)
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

      TimerTxT1.text ="Activate";
      TimerTxT2.text = "Activate";
      TimerTxT3.text = "Activate";
    }


    // Escape opens the pause menu only while no bomb has exploded and no resume countdown is
    // running.
    if (L32Blast.hasExploded == false && Input.GetKeyDown(KeyCode.Escape))
    {
      if (Isunpause == false)
      {
        Pause();
      }

    }
  }


  void FixedUpdate()
  {
    // At 5 seconds or less the red image and the alert animation replace the black image. They
    // switch back only when countdown equals delay exactly; between those values neither branch
    // runs and the display keeps its last state.
    if (countdown <= 5.0f)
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


    // Explosion branch, which runs once until startAfterGOver or a retry clears
    // L32Blast.hasExploded. It schedules the game-over screen one second later, hides the in-game
    // buttons, stops the drops and reports Fail. Bombs already in the scene are left in place.
    if (L32Blast.hasExploded == true && failHandled == false)
    {
      failHandled = true;
      bombStartFx.SetActive(false);
      bombStartFxDup1.SetActive(false);
      BombSpot.SetActive(false);
      BombSpot1.SetActive(false);
      HrespawnSFX.enabled = true;
      L32Blast.blastSound = true;
      GetComponent<AudioSource>().enabled = true;
      L32Bomb.instance.onGround = false;
      Timer.SetActive(false);
      // Putting countdown back to the full round length also meets the equality check above, so
      // the red alert clears on the next step.
      countdown = delay;
      StartCoroutine("waitGO", (1));

      pauseMenuB.SetActive(false);
      retryB.SetActive(false);
      ThirdEye.SetActive(false);
      AdB.SetActive(false);
      hintMenu.SetActive(false);

      // These names must match coroutines started with the string overload, because StopCoroutine
      // by name ignores coroutines started from an IEnumerator.
      StopCoroutine("WaitToDropBombGO");
      StopCoroutine("WaitToDropBomb2");

      GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
    }
    else if (L32Blast.hasExploded == false)
    {
      failHandled = false;
    }

    // Detection branch: the same shutdown as an explosion, but it shows the Detected screen and
    // destroys every Bomb1-tagged object at once. It runs once until startAfterDETECTED
    // clears L32RedZone.inRedZone.
    if (L32RedZone.inRedZone == true && detectedHandled == false)
    {
      detectedHandled = true;
      bombStartFx.SetActive(false);
      bombStartFxDup1.SetActive(false);
      BombSpot.SetActive(false);
      BombSpot1.SetActive(false);
      HrespawnSFX.enabled = true;
      GetComponent<AudioSource>().enabled = true;
      L32Bomb.instance.onGround = false;
      StartCoroutine("waitDetected", (1));

      pauseMenuB.SetActive(false);
      retryB.SetActive(false);
      ThirdEye.SetActive(false);
      AdB.SetActive(false);
      hintMenu.SetActive(false);

      //destory bombs on scene
      GameObject[] bombsOnSceneD = GameObject.FindGameObjectsWithTag("Bomb1");
      foreach (GameObject go in bombsOnSceneD)
      {
        Destroy(go);
      }
      StopCoroutine("WaitToDropBombGO");
      StopCoroutine("WaitToDropBomb2");

      GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
    }
    else if (L32RedZone.inRedZone == false)
    {
      detectedHandled = false;
    }


    // offRikaSFX clears rikaTouched as soon as it starts, so the pickup sound is enabled once per
    // touch and switched off a second later.
    if (rotateCollectible.rikaTouched == true)
    {
      rikaSFX.enabled = true;
      StartCoroutine("offRikaSFX");
    }

    // With one bomb safe, the shared counter is decreased and then held at a floor of 1, e.g. 2
    // becomes 1 and then stays 1. The label is refreshed whenever the floor applies.
    if (bombsSafeCount == 1)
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

    //////////////////////////////////////////////////////////////////////////////
    if (bombsSafeCount == 2 && winHandled == false)
    {
      winHandled = true;
      StopCoroutine("WaitToDropBomb");
      StopCoroutine("WaitToDropBomb2");

      L32Blast.blastSound = true;
      L32Bomb.instance.onGround = false;
      BombSpot.SetActive(false);
      BombSpot1.SetActive(false);
      pauseMenuB.SetActive(false);
      retryB.SetActive(false);
      ThirdEye.SetActive(false);
      AdB.SetActive(false);
      StartCoroutine("WIN_delay", (1));

      Bomb_Count_Display.Instance.Bomb_Count--;
      if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
      {
        Bomb_Count_Display.Instance.Bomb_Count = 0;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
      }

      // Achievement progress is sent only for a signed-in user, and the callback ignores whether
      // it succeeded.
      if (Social.localUser.authenticated)
      {
        Social.ReportProgress("ACHIEVEMENT_ID", 100.0, (bool success) =>
        {
          return;
        });
      }

      GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
    }
    else if (bombsSafeCount != 2)
    {
      winHandled = false;
    }
  }

/// <summary>
/// Waits a tiny real-time interval at near-zero time scale, clears ShopManager's GranadaAdClicked
/// flag, then hands off to hintpausewait, which stops time completely.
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
        /// Blueprint flow started by showBluePrint. It hides the hint and game-over panels, shows
        /// the blueprint image and then freezes time through hintpausewait; CloseBP ends the flow.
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
        /// Holds time at 0.00001 for one real second and then stops it fully. Nothing here restores
        /// it, so a close handler such as CloseBP or CloseTimerSucess must set Time.timeScale back
        /// to 1.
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
        /// Time-extension flow started by IncreaseTime. After one real second it marks the
        /// extension used, shows timerIncreasedPanel and adds 3 seconds to delay and delayBlue,
        /// e.g. delay 25 becomes 28; timeSucess makes later retries add 3 to delay again.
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
            timeIncreaseClicked=true;
            hintMenu.SetActive(false);
            GOver.SetActive(false);
            delay = delay + 3;
            delayBlue = delayBlue + 3;
            StartCoroutine(hintpausewait(1));
        }

        /// <summary>
        /// WaitForSeconds uses scaled time, so this screen appears one game second after the
        /// explosion.
        /// </summary>
        IEnumerator waitGO()
        {
            yield return new WaitForSeconds(1f);
            GOver.SetActive(true);
            touchDisabler.SetActive(true);
        }

        IEnumerator waitDetected()
        {
            yield return new WaitForSeconds(1f);
            Detected.SetActive(true);
            touchDisabler.SetActive(true);
        }

        /// <summary>
        /// Continue after game over, reached directly or through closeBPGO and closeTimerSucessGO.
        /// It clears the explosion flag first so that FixedUpdate stops re-running its branch,
        /// removes all Bomb1 objects, restores the buttons and Timer, and restarts the round
        /// through WaitToDropBombGO.
        /// </summary>
        public void startAfterGOver()
        {
            L32Blast.hasExploded = false;
            StopCoroutine("waitGO");

            StopCoroutine("WaitToDropBombGO");
            StopCoroutine("WaitToDropBomb2");

            //destory bombs on scene
            GameObject[] bombsOnScene = GameObject.FindGameObjectsWithTag("Bomb1");
            foreach (GameObject go in bombsOnScene)
            {
                Destroy(go);
            }

            bombsSafeCount = 0;

            GOver.SetActive(false);
            touchDisabler.SetActive(false);
            pauseMenuB.SetActive(true);
            AdB.SetActive(true);
            retryB.SetActive(true);
            ThirdEye.SetActive(true);
            Timer.SetActive(true);

            StartCoroutine("WaitToDropBombGO", (1));
        }

        /// <summary>
        /// Continue after detection: it clears the red-zone flag, removes the bombs, restores the
        /// buttons and restarts the round through WaitToDropBombGO.
        /// </summary>
        public void startAfterDETECTED()
        {
            L32RedZone.inRedZone = false;
            StopCoroutine("waitDetected");

            StopCoroutine("WaitToDropBombGO");

            //destory bombs on scene
            GameObject[] bombsOnScene = GameObject.FindGameObjectsWithTag("Bomb1");
            foreach (GameObject go in bombsOnScene)
            {
                Destroy(go);
            }

            bombsSafeCount = 0;

            Detected.SetActive(false);
            touchDisabler.SetActive(false);
            pauseMenuB.SetActive(true);
            AdB.SetActive(true);
            retryB.SetActive(true);
            ThirdEye.SetActive(true);
            StartCoroutine("WaitToDropBombGO", (1));
        }

        /// <summary>
        /// Started after each first-wave spawn; it hides both start effects two scaled seconds
        /// later.
        /// </summary>
        IEnumerator waitfx()
        {
            yield return new WaitForSeconds(2f);
            bombStartFx.SetActive(false);
            bombStartFxDup1.SetActive(false);
        }

        IEnumerator offRikaSFX()
        {
            rotateCollectible.rikaTouched = false;

            yield return new WaitForSeconds(1);
            rikaSFX.enabled = false;
        }



        /// <summary>
        /// First-round drop, started from Start. It shows the first spawn marker, waits 1.5 scaled
        /// seconds, spawns the selected bomb at bomb1Pos and then starts WaitToDropBomb2 for the
        /// second wave.
        /// </summary>
        public IEnumerator WaitToDropBomb()
        {
            BombSpot.SetActive(true);

            if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
            {
                BB = false;
            }

            L32Blast.hasExploded = false;
            // This offBsfx fires at 1 second, before the effect turns on at 1.5. The one that
            // WaitToDropBomb2 starts at 1.5 turns both effects off at 2.5, ahead of waitfx at 3.5.
            StartCoroutine("offBsfx");

            if (Iscreated1 == false)
            {
                yield return new WaitForSeconds(1.5f);

                bombStartFx.SetActive(true);
                HrespawnSFX.enabled = false;

                Iscreated1 = false;
                // The first flag set to 1 decides the bomb, in this order: blue, red, yellow,
                // freeBomb2, single TNT, double TNT, watermelon, BONDAM, otherwise the free bomb.
                // With blue and red both set, only blue spawns. Blue and watermelon also switch
                // delay to their own length.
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
        }

        /// <summary>
        /// Restart drop used by every retry and continue path. Unlike the first drop, it sets the
        /// hints both ways, rebuilds delay from the base values and spawns with no 1.5 second wait.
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

            // delay is rebuilt here from realTime or delayPUCHAKAYA, so earlier changes to delay
            // do not carry over between retries.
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

            // delay gets a single +3 per call; delayBlue got its +3 in hintTimerpause, e.g.
            // delayBlue 25 becomes 28 after the purchase and stays 28 on later retries.
            if (timeSucess == true)
            {
                delay = delay + 3;
            }


            // Applied after the +3 step, so for the blue bomb delay ends equal to the already
            // raised delayBlue.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                delay = delayBlue;
            }

            if (PlayerPrefs.GetInt("yellowBombselected") != 1)
            {
                rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
            }



            // Writes any pending PlayerPrefs changes to disk.
            PlayerPrefs.Save();
            L32Blast.hasExploded = false;
            StartCoroutine("offBsfx");

            if (Iscreated1 == false)
            {
                // WaitForSeconds(0) still yields, so the spawn happens on a following frame.
                yield return new WaitForSeconds(0);
                bombStartFx.SetActive(true);
                HrespawnSFX.enabled = false;

                Iscreated1 = false;
                // Same selection order as WaitToDropBomb, but delay is left alone here because it
                // was already set above.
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
        /// Second wave: it shows the second marker, waits Second_BombDrop_Time scaled seconds, then
        /// spawns the DUP prefab of the selected type at bomb2Pos, using the same flag order as the
        /// first wave.
        /// </summary>
        IEnumerator WaitToDropBomb2()
        {
            BombSpot1.SetActive(true);

            StartCoroutine("offBsfx");
            yield return new WaitForSeconds(Second_BombDrop_Time);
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
        }


        /// <summary>
        /// Shows the top UI bar 1.8 scaled seconds after the scene wakes.
        /// </summary>
        IEnumerator WaitToShowUI()
        {
            yield return new WaitForSeconds(1.8f);
            uiBar.SetActive(true);
        }

        /// <summary>
        /// Hides adWarning after five scaled seconds.
        /// </summary>
        IEnumerator hideAdWarning()
        {
            yield return new WaitForSeconds(5f);
            adWarning.SetActive(false);
        }


        public void showRewarded()
        {
        }

    ////////Pause
    public void Pause()
  {
    // Stops game time fully and swaps the in-game buttons for the pause menu. It also closes the
    // hint, game-over and all three shop panels, so only the pause menu stays open.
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
  // when we are paused
  void OnApplicationPause(bool _bool)
  {
    // if _bool is true, the game is going to background, If it is false, the game is going to foreground
    if (_bool == true && L32Blast.hasExploded == false && timeIncreaseClicked == false && bPrintClicked == false)
    {

          // Going to the background opens the pause menu only when no bomb has exploded, no
          // blueprint or time-extension flow is open and no tutorial is showing.
          if (TutorialShow.OnTutorialShowing == false)
          {
              print("paused");
              Pause();
          }

    }
    else
    {
      // Coming back only logs; a paused game stays paused until Unpause.
      print("resumed");
    }
  }

  public void Unpause()
  {
    // Resuming is not immediate: the Ready panel is shown, and the Pause(int) coroutine restores
    // normal time after a countdown.
    Ready.SetActive(true);
    StartCoroutine(Pause(3));
    pauseMenu.SetActive(false);
  }


/// <summary>
/// Time scale is set to 0.00001 rather than 0, and the wait is measured with
/// Time.realtimeSinceStartup, which time scale does not affect. yield return 0 resumes every frame,
/// so the countdown lasts 3 real seconds, with Isunpause true throughout.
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
  ThirdEye.SetActive(true);
  AdB.SetActive(true);
  touchDisabler.SetActive(false);
  Isunpause = false;
}
  ////////Mute
  public void Mute()
  {
    // AudioListener.volume is global, so this silences every audio source; nothing here writes the
    // change to PlayerPrefs.
    AudioListener.volume=0;
    unmute.SetActive(true);
  }
  /////////Unmute
  public void unMute()
  {
    AudioListener.volume=1;
    unmute.SetActive(false);
  }

  /// <summary>
  /// Retry during play. It counts the retry in Ads_Punish.blastedTimes, removes all Bomb1 objects,
  /// hides the rating panels and the win screen, clears the explosion flag and restarts through
  /// WaitToDropBombGO.
  /// </summary>
  public void RetryCase()
  {
    StopCoroutine("WaitToDropBombGO");
    StopCoroutine("WaitToDropBomb2");
    Ads_Punish.blastedTimes ++;

    GameObject[] bombsOnScene = GameObject.FindGameObjectsWithTag("Bomb1");
    foreach (GameObject go in bombsOnScene)
    {
      Destroy(go);
    }

    pauseMenuB.SetActive(true);
    retryB.SetActive(true);
    ThirdEye.SetActive(true);
    AdB.SetActive(true);

    LVL32_RatingManager.instance.welldonePanel.SetActive(false);
    LVL32_RatingManager.instance.awesomePanel.SetActive(false);
    LVL32_RatingManager.instance.nicePanel.SetActive(false);
    bombsSafeCount = 0;
    won.SetActive(false);
    L32Blast.hasExploded = false;
    StartCoroutine("WaitToDropBombGO", (1));
  }

  /// <summary>
  /// Retry from the win screen. It also stops WIN_delay so that a pending win screen cannot appear
  /// after the reset, and it releases the touch blocker; this path does not add to
  /// Ads_Punish.blastedTimes.
  /// </summary>
  public void WINRetryCase()
  {
    StopCoroutine("WaitToDropBombGO");
    StopCoroutine("WaitToDropBomb2");
    StopCoroutine("WIN_delay");

    GameObject[] bombsOnScene = GameObject.FindGameObjectsWithTag("Bomb1");
    foreach (GameObject go in bombsOnScene)
    {
      Destroy(go);
    }

    pauseMenuB.SetActive(true);
    retryB.SetActive(true);
    ThirdEye.SetActive(true);
    AdB.SetActive(true);

    LVL32_RatingManager.instance.welldonePanel.SetActive(false);
    LVL32_RatingManager.instance.awesomePanel.SetActive(false);
    LVL32_RatingManager.instance.nicePanel.SetActive(false);
    bombsSafeCount = 0;
    won.SetActive(false);
    touchDisabler.SetActive(false);
    L32Blast.hasExploded = false;
    StartCoroutine("WaitToDropBombGO", (1));
  }
  //////Main menu
  public void Mainmenu()
  {
    
        // Normal time is restored first because MM waits with WaitForSeconds, which never finishes
        // while Time.timeScale is 0.
        Time.timeScale = 1f;
    StartCoroutine(MM(mainmenuScene));
  }

  /// <summary>
  /// Shows the loading bar, starts loading the main-menu scene after one scaled second and sets
  /// allowSceneActivation after four more.
  /// </summary>
  private IEnumerator MM(int mainmenuScene)
  {
    loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
    operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4f);
    operation.allowSceneActivation = true;
  }
  ////////////
  public void NextLevel()
  {
    // Clears the static success flags of the case-check scripts before the level is left.
    caseCheckGarage.Casebombsucess = false;
    caseCheck.Casebombsucess = false;
    caseChecklvl11.Casebombsucess = false;

    StartCoroutine(loadLvl(LeveltoLoad));
  }

  /// <summary>
  /// Same timing as MM, for LeveltoLoad. NextLevel does not reset the time scale, so these waits
  /// rely on time already running.
  /// </summary>
  private IEnumerator loadLvl(int sceneIndex)
  {
    loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
    operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4f);
   
    operation.allowSceneActivation = true;
  }
  ///////////
  public void showHINTMenu()
  {
    // Opening the hint menu stops time and blocks touches. CloseHintMenu undoes every step and
    // resumes at once, with no Ready countdown.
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

  public void showBluePrint()
  {
    // While this flag is set, OnApplicationPause will not open the pause menu over the blueprint;
    // closeBP or closeBPGO clears it.
    bPrintClicked = true;
    StartCoroutine(hintpause(1));
  }

  public void IncreaseTime()
  {
    // Sets the static used flag at once, so Update disables the timer buttons from the next frame;
    // it also clears any blueprint flag.
    timeIncreaseClicked = true;
    bPrintClicked = false;
    StartCoroutine(hintTimerpause(0));

  }

  public void CloseBP()
  {
    // If the blueprint was opened after an explosion, closeBPGO also restarts the round after the
    // countdown; otherwise closeBP only resumes play.
    if (L32Blast.hasExploded == true)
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
  /// <summary>
  /// startAfterGOver runs only after time is back at 1, so the WaitToDropBombGO it starts runs at
  /// normal speed.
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
    ThirdEye.SetActive(true);
    AdB.SetActive(true);
    bPrintClicked = false;
  }

  //close time Timer

  public void CloseTimerSucess()
  {
    // Same split as CloseBP: after an explosion the round restarts once the countdown ends,
    // otherwise play just resumes.
    if (L32Blast.hasExploded == true)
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

  /// <summary>
  /// Shows the win screen and blocks touches half a scaled second after the win is detected;
  /// WINRetryCase stops it if it is still pending.
  /// </summary>
  IEnumerator WIN_delay()
  {
    yield return new WaitForSeconds(0.5f);
    won.SetActive(true);
    touchDisabler.SetActive(true);
  }

  /// <summary>
  /// Hides both start effects one scaled second after it starts; each drop coroutine starts one.
  /// </summary>
  IEnumerator offBsfx()
  {
    yield return new WaitForSeconds(1);
    bombStartFx.SetActive(false);
    bombStartFxDup1.SetActive(false);
  }

        /// <summary>
        /// Label for every GameAnalytics progression event sent from this class; it is set in the
        /// Inspector.
        /// </summary>
        [SerializeField]
        string Level_Name;
}
