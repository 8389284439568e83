/*
 * Runs one bomb level: it drops the player's chosen bomb type at six spots on fixed delays, reads
 * a shared safe-bomb count to drive the remaining-bombs display and to declare a win at six, and
 * reacts to a shared explosion flag by showing Game Over. PlayerPrefs flags are read again at
 * every drop, so the first flag set in a fixed order picks the prefab for every spot. Every retry
 * path runs the same steps: stop the drop coroutines by name, destroy all objects tagged Bomb1,
 * reset bombsSafeCount and the counter display, then restart through WaitToDropBombGO. Pause,
 * hint, blueprint and extra-time panels stop the game through Time.timeScale and time their own
 * delays in unscaled real time, ending in a three-second Ready countdown before play resumes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

/// <summary>
/// Several fields are static (instance, countdown, BB, bPrintClicked, timeIncreaseClicked), so
/// other scripts can reach them without a reference, and their values outlive this component across
/// scene loads.
/// </summary>
public class Level22Manager : MonoBehaviour
{
    bool Iscreated1;
    public GameObject waveFX;
    public GameObject won;
    /// <summary>
    /// Markers for the six drop points. Each is switched on when its bomb drops, and all six are
    /// switched off on loss, on win and in RetryCase.
    /// </summary>
    public GameObject BombSpot, BombSpot1, BombSpot2, BombSpot3, BombSpot4, BombSpot5;
    
    [Header("SFX")]
    public AudioSource HrespawnSFX;
    [Header("Bombs")]
    public GameObject freeBomb;
    public GameObject freeBomb2, blueBomb, redBomb, yellowBomb, singleTNTbomb, doubleTNTbomb,watermelonBomb,BondamBomb;
    /// <summary>
    /// Spawn points for bombs one to six, in drop order. Every drop copies both the position and
    /// the rotation of its point.
    /// </summary>
    public Transform bomb1Pos, bomb2Pos, bomb3Pos, bomb4Pos, bomb5Pos, bomb6Pos;
    /// <summary>
    /// Each Instantiate call stores its clone here and overwrites the previous one. Cleanup in this
    /// class finds bombs by the Bomb1 tag, not through these fields.
    /// </summary>
    GameObject freeBombClone, freeBomb2Clone, blueBombClone, redBombClone, yellowBombClone,singleTNTBombClone,doubleTNTBombClone,waterMelonbombClone, BondamBombClone;
    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int delayPUCHAKAYA;
    /// <summary>
    /// Base value that WaitToDropBombGO rebuilds delay from on every retry, unless the Watermelon
    /// bomb is selected.
    /// </summary>
    public int realTime;
    public int DrealTime, adwatchNtimer;

    /// <summary>
    /// Static, so it is shared with other scripts. FixedUpdate only reads it for the red alert and
    /// writes it on explosion.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake, so the most recently awakened Level22Manager is the one other scripts reach.
    /// </summary>
    public static Level22Manager instance;
    public Image imgBlack, imgRed;
    public Animator anim;
    [Header("BombStartFx")]
    public GameObject bombStartFx;
    public GameObject bombStartFxDup1,bombStartFxDup2,bombStartFxDup3,bombStartFxDup4,bombStartFxDup5;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject unmute, GOver;
    public bool bombOneSafe;
    public GameObject uiBar, singlewayHINT, doublewayHINT, exitHINT;
    public bool win1;   
    /// <summary>
    /// Number of bombs made safe in the current attempt. This class only reads it and resets it to
    /// zero, and FixedUpdate maps it to the on-screen count and treats 6 as a win.
    /// </summary>
    public int bombsSafeCount;
    public Button TimerButton1;
    public Button TimerButton2;
    public Text TimerTxT1;
    public Text TimerTxT2;
    /*Multiple Bombs._____________________________________________________________________________________________________________________________________________________________________________________*/
    [Header("Dup bombs1")]
    public GameObject freeBombDUP;
    public GameObject freeBomb2DUP;
    public GameObject blueBombDUP, redBombDUP, yellowBombDUP, singleTNTbombDUP, doubleTNTbombDUP, watermelonBombDUP, BondamBombDUP;
    GameObject freeBombCloneDUP, freeBomb2CloneDUP, blueBombCloneDUP, redBombCloneDUP, yellowBombCloneDUP, singleTNTBombCloneDUP, doubleTNTBombCloneDUP, waterMelonbombCloneDUP, BondamBombCloneDUP;

    [Header("Dup bombs2")]
    public GameObject freeBombDUP2;
    public GameObject freeBomb2DUP2, blueBombDUP2, redBombDUP2, yellowBombDUP2, singleTNTbombDUP2, doubleTNTbombDUP2, watermelonBombDUP2, BondamBombDUP2;
    GameObject freeBombCloneDUP2, freeBomb2CloneDUP2, blueBombCloneDUP2, redBombCloneDUP2, yellowBombCloneDUP2, singleTNTBombCloneDUP2, doubleTNTBombCloneDUP2, waterMelonbombCloneDUP2, BondamBombCloneDUP2;

    [Header("Dup bombs3")]
    public GameObject freeBombDUP3;
    public GameObject freeBomb2DUP3, blueBombDUP3, redBombDUP3, yellowBombDUP3, singleTNTbombDUP3, doubleTNTbombDUP3, watermelonBombDUP3, BondamBombDUP3;
    GameObject freeBombCloneDUP3, freeBomb2CloneDUP3, blueBombCloneDUP3, redBombCloneDUP3, yellowBombCloneDUP3, singleTNTBombCloneDUP3, doubleTNTBombCloneDUP3, waterMelonbombCloneDUP3, BondamBombCloneDUP3;

    [Header("Dup bombs4")]
    public GameObject freeBombDUP4;
    public GameObject freeBomb2DUP4, blueBombDUP4, redBombDUP4, yellowBombDUP4, singleTNTbombDUP4, doubleTNTbombDUP4, watermelonBombDUP4, BondamBombDUP4;
    GameObject freeBombCloneDUP4, freeBomb2CloneDUP4, blueBombCloneDUP4, redBombCloneDUP4, yellowBombCloneDUP4, singleTNTBombCloneDUP4, doubleTNTBombCloneDUP4, waterMelonbombCloneDUP4, BondamBombCloneDUP4;

    [Header("Dup bombs5")]
    public GameObject freeBombDUP5;
    public GameObject freeBomb2DUP5, blueBombDUP5, redBombDUP5, yellowBombDUP5, singleTNTbombDUP5, doubleTNTbombDUP5, watermelonBombDUP5, BondamBombDUP5;
    GameObject freeBombCloneDUP5, freeBomb2CloneDUP5, blueBombCloneDUP5, redBombCloneDUP5, yellowBombCloneDUP5, singleTNTBombCloneDUP5, doubleTNTBombCloneDUP5, waterMelonbombCloneDUP5, BondamBombCloneDUP5;
    public GameObject adWarning;
    public GameObject pauseMenuB, AdB, retryB, ThirdEye;
    /// <summary>
    /// Build index of the scene that NextLevel loads.
    /// </summary>
    public int LeveltoLoad;
    public GameObject hintMenu, showBluePrintIMG;
    public GameObject timerIncreasedPanel;
    /// <summary>
    /// Both flags are static. OnApplicationPause reads them to avoid auto-pausing while the
    /// blueprint or extra-time flow controls Time.timeScale, and Update reads timeIncreaseClicked
    /// to mark the timer buttons as used.
    /// </summary>
    public static bool bPrintClicked, timeIncreaseClicked;
    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;
    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    AsyncOperation operation;
    /// <summary>
    /// Build index loaded by Mainmenu.
    /// </summary>
    public int mainmenuScene;
    /// <summary>
    /// Ready is shown during each three-second resume countdown. touchDisabler is switched on
    /// whenever a panel must block touches on the play area.
    /// </summary>
    public GameObject Ready, touchDisabler;
    /// <summary>
    /// Becomes true after the extra-time reward, and from then on every WaitToDropBombGO run adds
    /// three seconds again.
    /// </summary>
    bool timeSucess;
    public Level22RatingManager rm;
    /// <summary>
    /// True during the three-second resume countdown. Update checks it so Escape cannot reopen the
    /// pause menu mid-countdown.
    /// </summary>
    bool Isunpause;
    bool lossShown, winShown;

    /// <summary>
    /// Runs before Start. It registers the singleton, schedules the UI bar, restores volume, clears
    /// rating panels and applies the optional five-second bonus before any bomb timing is read.
    /// </summary>
    void Awake()
    {

        instance = this;
        AudioListener.volume = 1;
        StartCoroutine("WaitToShowUI");
        // This overwrites the 1 set two lines above. PlayerPrefs.GetFloat returns 0 when the key
        // is missing, so an install with no saved masterVolume starts silent.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");        
        // Safe count and rating panels start cleared, so a stale win state from the scene asset
        // cannot trigger FixedUpdate's win branch.
        bombsSafeCount = 0;
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);

        // Adds five seconds to every timer base. Example: delay 20 and delayBlue 15 become 25 and
        // 20. This runs before Start, so Start's Watermelon override already uses the raised
        // delayPUCHAKAYA.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay = delay + 5;
            delayBlue = delayBlue + 5;
            delayPUCHAKAYA = delayPUCHAKAYA + 5;
            this.realTime = realTime + 5;
            this.DrealTime = DrealTime + 5;
        }
    }

    void Start()
    {
        // Reset for each new level load. RetryCase adds one per retry.
        Ads_Punish.blastedTimes = 0;
        // Start only turns hints on. WaitToDropBombGO later turns them on or off, so a selection
        // change between attempts is reflected there.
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
        // The Watermelon bomb replaces the normal fuse with delayPUCHAKAYA before the first drop.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            delay = delayPUCHAKAYA;
        }
        // BB mirrors whether the BONDAM bomb is selected. It is set here and set again by the drop
        // coroutines.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BB = true;
        }
        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }
        // Restores the saved collectible count into the static field that rotateCollectible holds.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        // Starts the first attempt. Retries go through WaitToDropBombGO instead, which skips the
        // 1.5-second lead-in.
        StartCoroutine("WaitToDropBomb", 1);
        // Level_Name is the progression id. The same id is later sent with Fail on explosion and
        // Complete on win.
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }
    // Update is called once per frame
    void Update()
    {
        // Re-applied every frame from the static flag, so once extra time is used both buttons
        // show "Used" and stay disabled until something clears the flag.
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
        // Escape is the Android back button in Unity. It pauses only while no bomb has exploded
        // and no resume countdown is running.
        if (!Level22Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();
        }

    }
    /// <summary>
    /// Runs every physics step and polls shared flags set by other scripts: the countdown alert,
    /// the explosion flag, the collectible touch and the safe-bomb count. The count branches
    /// repeat on every step while their condition holds; the loss and win branches run once per
    /// attempt.
    /// </summary>
    void FixedUpdate()
    {
        // Five seconds or less left switches the timer art to red and sets the animator's alert
        // bool.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }
        // This is an exact float-to-int comparison, so it fires when countdown is set to exactly
        // delay, as the explosion branch below does. That restores the black timer art.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }
        // Loss path. It hides the start effects, drop markers and HUD buttons, resets countdown to
        // delay, stops the follow-up drops, schedules the Game Over panel through waitGO and logs
        // a Fail progression event.
        if (Level22Blast.hasExploded && !lossShown)
        {
            lossShown = true;
            bombStartFx.SetActive(false);bombStartFxDup1.SetActive(false); bombStartFxDup2.SetActive(false); bombStartFxDup3.SetActive(false);
            HrespawnSFX.enabled = true;
            Level22Blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            // Clears onGround on the Level22Bmb singleton so the bomb's ground state does not
            // carry into the next attempt.
            Level22Bmb.instance.onGround = false;
            Timer.SetActive(false);
            countdown = delay;
            // The Game Over panel appears one scaled second later, so the blast can play first.
            StartCoroutine("waitGO", 1);
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            hintMenu.SetActive(false);
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            BombSpot2.SetActive(false);
            BombSpot3.SetActive(false);
            BombSpot4.SetActive(false);
            BombSpot5.SetActive(false);
            StopCoroutine("WaitToDropBombGO");
            StopCoroutine("WaitToDropBomb2");
            StopCoroutine("WaitToDropBomb3");
            StopCoroutine("WaitToDropBomb4");
            StopCoroutine("WaitToDropBomb5");
            StopCoroutine("WaitToDropBomb6");
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }
        if (!Level22Blast.hasExploded)
        {
            lossShown = false;
        }

        // rotateCollectible raises rikaTouched. offRikaSFX clears it at once, so this branch
        // starts only one sound coroutine per touch.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // Decrements first, then the chain of "at most N" tests pins any value from 5 down to 5,
        // because each test sees the value the earlier one wrote. Example: Bomb_Count 6 becomes 5
        // and shows 5. On later steps it goes 5 to 4 and back to 5. A value above 6 fails every
        // test and the text is not written. Across the branches below, the shown count works out
        // to six minus bombsSafeCount.
        if (bombsSafeCount == 1)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;

            if (Bomb_Count_Display.Instance.Bomb_Count <= 5)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 5;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 4)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 4;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

            }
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
        // No leading decrement in this branch. The first test writes 5 and steps the value to 4,
        // then the second writes 4. The later tests fail, so the display settles at 4 on every
        // step.
        if (bombsSafeCount == 2)
        {

            if (Bomb_Count_Display.Instance.Bomb_Count <= 5)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 5;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 4)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 4;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

            }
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

        // Two cascaded steps: 5, then 4, then 3. The third test writes 3, so three bombs remain on
        // screen.
        if (bombsSafeCount == 3)
        {
            if (Bomb_Count_Display.Instance.Bomb_Count <= 5)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 5;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 4)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 4;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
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
        // A leading decrement, then three cascaded steps from 5 down to 2. The display settles at
        // 2, even when the previous step left Bomb_Count at 3.
        if (bombsSafeCount == 4)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 5)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 5;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 4)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 4;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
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
        // A leading decrement, then four cascaded steps from 5 down to 1. The display settles at
        // 1.
        if (bombsSafeCount == 5)
        {
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 5)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 5;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
            if (Bomb_Count_Display.Instance.Bomb_Count <= 4)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 4;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
                Bomb_Count_Display.Instance.Bomb_Count -= 1;
            }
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
        // Win path. It stops all drop coroutines, plays the wave effect, drops the counter to 0,
        // hides the drop markers and HUD, then shows the win panel after WIN_delay's half second.
        if (bombsSafeCount == 6 && !winShown)
        {
            winShown = true;
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");
            StopCoroutine("WaitToDropBomb3");
            StopCoroutine("WaitToDropBomb4");
            StopCoroutine("WaitToDropBomb5");
            StopCoroutine("WaitToDropBomb6");

            waveFX.SetActive(true);
            Level22Blast.blastSound = true;
            Level22Bmb.instance.onGround = false;
            // Coming from 1 left by the previous branch, this gives 0. Any value below zero is
            // clamped back to 0 before it is shown.
            Bomb_Count_Display.Instance.Bomb_Count -= 1;
            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }
            BombSpot.SetActive(false);
            BombSpot1.SetActive(false);
            BombSpot2.SetActive(false);
            BombSpot3.SetActive(false);
            BombSpot4.SetActive(false);
            BombSpot5.SetActive(false);
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);
            StartCoroutine("WIN_delay", 1);
            // Achievement progress is reported only when the local user is signed in. The result
            // callback does nothing.
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, success => { });
            }
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
        }
        if (bombsSafeCount != 6)
        {
            winShown = false;
        }
    }

    #region "Using Gems Functions___________________________________________________________________________________________________________________________________________________________________________________________"
    /// <summary>
    /// Waits about a tenth of a millisecond of real time, clears the shop's GranadaAdClicked flag,
    /// then hands off to hintpausewait, which freezes the game after one more real second.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        // A tiny timeScale instead of 0 keeps frames and coroutines running. The loop counts
        // Time.realtimeSinceStartup because a scaled WaitForSeconds would barely advance at this
        // scale.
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
    /// Opens the blueprint. After an almost zero real-time wait it swaps the hint and Game Over
    /// panels for the blueprint image, then hintpausewait freezes play until CloseBP.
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
    /// Holds the near-zero time scale for one real second, then sets it to exactly 0. The argument
    /// is not read.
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
    /// Extra-time reward. After one real second it flags timeSucess, shows the success panel and
    /// adds three seconds. Example: delay 20 and delayBlue 15 become 23 and 18. It then freezes
    /// play through hintpausewait until CloseTimerSucess.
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
        this.delay = this.delay + 3;
        this.delayBlue = this.delayBlue + 3;
        StartCoroutine(hintpausewait(1));
    }
    /// <summary>
    /// Started by name from the explosion branch, so startAfterGOver can stop it before the panel
    /// appears.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1f);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }
    /// <summary>
    /// Restarts after a loss without reloading the scene. It clears the explosion flag first so
    /// FixedUpdate stops running the loss branch, then stops pending drops and destroys every
    /// Bomb1-tagged object.
    /// </summary>
    public void startAfterGOver()
    {
        Level22Blast.hasExploded = false;
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WaitToDropBomb3");
        StopCoroutine("WaitToDropBomb4");
        StopCoroutine("WaitToDropBomb5");
        StopCoroutine("WaitToDropBomb6");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(obj);
        }
        bombsSafeCount = 0;
        // OriginalCount belongs to Bomb_Count_Display. Writing the text right away keeps the
        // display in step before FixedUpdate's cascades run again.
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        pauseMenuB.SetActive(true);
        AdB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        Timer.SetActive(true);
        // Retries go through WaitToDropBombGO, which re-reads the bomb selection and rebuilds
        // delay from realTime.
        StartCoroutine("WaitToDropBombGO", 1);
    }
    #endregion

    #region "Power-ups_____________________________________________________________________________________________________________________________________________________________________________________________________"
    /// <summary>
    /// Hides the first four start effects two scaled seconds after the first bomb drops.
    /// </summary>
    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2);
        bombStartFx.SetActive(false); bombStartFxDup1.SetActive(false); bombStartFxDup2.SetActive(false); bombStartFxDup3.SetActive(false);
    }
    /// <summary>
    /// Clears the touch flag immediately, so FixedUpdate does not restart this coroutine, then
    /// silences the collectible sound after one scaled second.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
    }
    /// <summary>
    /// First-attempt drop. After a 1.5-second lead-in it spawns bomb one at bomb1Pos, then starts
    /// the coroutines for bombs two to six. Each of those counts its own delay from this point.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {
        
        BombSpot.SetActive(true);

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        // Clearing the explosion flag here lets FixedUpdate's loss branch trigger again for this
        // attempt.
        Level22Blast.hasExploded = false;
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(1.5f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;

            // The first selection flag that equals 1, in this order, decides the prefab. Example:
            // if both redBombselected and yellowBombselected are 1, the red bomb drops. With no
            // flag set, freeBomb drops.
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
                // Blue and Watermelon bombs replace delay with their own base when they spawn, so
                // their fuse overrides Start's value.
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

            // The follow-up coroutines are started by name so every reset path can stop them with
            // StopCoroutine using the same strings.
            StartCoroutine("waitfx");
            StartCoroutine("WaitToDropBomb2");
            StartCoroutine("WaitToDropBomb3");
            StartCoroutine("WaitToDropBomb4");
            StartCoroutine("WaitToDropBomb5");
            StartCoroutine("WaitToDropBomb6");
        }
    }

    public static bool Onebombsafe = false;
    /// <summary>
    /// Retry drop. It refreshes hints and fuse length from the current selection, then spawns bomb
    /// one with no lead-in and schedules bombs two to six on the same delays as the first attempt.
    /// </summary>
    IEnumerator WaitToDropBombGO()
    {
        BombSpot.SetActive(true);

        // Each hint is switched both on and off here, so a hint from an earlier selection does not
        // carry over.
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
        // delay is rebuilt from realTime on every run, so bonus seconds added to delay earlier do
        // not pile up on the normal fuse.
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
        // delay gets the bonus once per run, and delayBlue already holds the single bonus from
        // the reward. Example: realTime 20 gives 23 on each retry, and delayBlue 15 stays at 18.
        if (timeSucess == true)
        {
            delay = delay + 3;
        }
        // Checked after the bonus, so a blue selection ends up with the raised delayBlue as its
        // fuse.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }
        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }

        // Writes PlayerPrefs to disk before the drop starts.
        PlayerPrefs.Save();

        Level22Blast.hasExploded = false;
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
                // Unlike the first-attempt path, this marks BB true when the BONDAM bomb drops.
                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);
                BB = true;
            }
            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            StartCoroutine("waitfx");
            StartCoroutine("WaitToDropBomb2");
            StartCoroutine("WaitToDropBomb3");
            StartCoroutine("WaitToDropBomb4");
            StartCoroutine("WaitToDropBomb5");
            StartCoroutine("WaitToDropBomb6");
        }
    }
    /// <summary>
    /// Bomb two spawns at bomb2Pos 6.5 scaled seconds after scheduling. Because the wait is scaled,
    /// pausing with timeScale 0 holds the whole drop schedule.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(6.5f);
        StartCoroutine("offBsfx");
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
    }
    /// <summary>
    /// Bomb three spawns at bomb3Pos after 13 seconds. The drops are spaced about 6.5 to 7 seconds
    /// apart, and all are measured from the same start.
    /// </summary>
    IEnumerator WaitToDropBomb3()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(13f);
        StartCoroutine("offBsfx");
        BombSpot2.SetActive(true);
        bombStartFxDup2.SetActive(true);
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
            // Sets BB when the third bomb is a BONDAM bomb.
            BB = true;
        }
        else
        {
            freeBombCloneDUP2 = Instantiate(freeBombDUP2, bomb3Pos.position, bomb3Pos.rotation);
        }
    }
    /// <summary>
    /// Bomb four spawns at bomb4Pos after 20 seconds, with the same selection order as the other
    /// drops.
    /// </summary>
    IEnumerator WaitToDropBomb4()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(20f);
        StartCoroutine("offBsfx");
        BombSpot3.SetActive(true);
        bombStartFxDup3.SetActive(true);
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
    /// Bomb five spawns at bomb5Pos after 26.5 seconds.
    /// </summary>
    IEnumerator WaitToDropBomb5()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(26.5f);
        StartCoroutine("offBsfx");
        BombSpot4.SetActive(true);
        bombStartFxDup4.SetActive(true);
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            blueBombCloneDUP4 = Instantiate(blueBombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            redBombCloneDUP4 = Instantiate(redBombDUP4, bomb5Pos.position, bomb5Pos.rotation);

        }
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
        {
            yellowBombCloneDUP4 = Instantiate(yellowBombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
        {
            freeBomb2CloneDUP4 = Instantiate(freeBomb2DUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singleTNTBombCloneDUP4 = Instantiate(singleTNTbombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doubleTNTBombCloneDUP4 = Instantiate(doubleTNTbombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            waterMelonbombCloneDUP4 = Instantiate(watermelonBombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BondamBombCloneDUP4 = Instantiate(BondamBombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
        else
        {
            freeBombCloneDUP4 = Instantiate(freeBombDUP4, bomb5Pos.position, bomb5Pos.rotation);
        }
    }
    /// <summary>
    /// Bomb six spawns at bomb6Pos after 33 seconds. This is the last scheduled drop, and all six
    /// must be made safe for FixedUpdate's win branch.
    /// </summary>
    IEnumerator WaitToDropBomb6()
    {
        StartCoroutine("offBsfx");
        yield return new WaitForSeconds(33f);
        StartCoroutine("offBsfx");
        BombSpot5.SetActive(true);
        bombStartFxDup5.SetActive(true);
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            blueBombCloneDUP5 = Instantiate(blueBombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            redBombCloneDUP5 = Instantiate(redBombDUP5, bomb6Pos.position, bomb6Pos.rotation);

        }
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1)
        {
            yellowBombCloneDUP5 = Instantiate(yellowBombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
        {
            freeBomb2CloneDUP5 = Instantiate(freeBomb2DUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singleTNTBombCloneDUP5 = Instantiate(singleTNTbombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doubleTNTBombCloneDUP5 = Instantiate(doubleTNTbombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            waterMelonbombCloneDUP5 = Instantiate(watermelonBombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
            BondamBombCloneDUP5 = Instantiate(BondamBombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
        else
        {
            freeBombCloneDUP5 = Instantiate(freeBombDUP5, bomb6Pos.position, bomb6Pos.rotation);
        }
    }
    /// <summary>
    /// Started from Awake. It reveals the UI bar after 1.8 scaled seconds.
    /// </summary>
    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }
    #endregion
    /// <summary>
    /// Hides adWarning after five scaled seconds. It stalls while timeScale is 0.
    /// </summary>
    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5f);
        adWarning.SetActive(false);
    }

    #region"Ad controller________________________________________________________________________________________________________________"
    public void showRewarded()
    {

    }
    #endregion
    #region "UI_______________________________________________________________________________________________________________________________________________________________________________________________________________"
    /// <summary>
    /// Freezes time completely, opens the pause menu and blocks touches. It also closes the hint,
    /// Game Over and shop panels, so only the pause menu remains on screen.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0f;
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
    /// Called by Unity when the app goes to the background (true) or returns (false). It
    /// auto-pauses on leaving unless the level has exploded, a blueprint or extra-time flow is
    /// running, or a tutorial is showing. On return it only logs, and play stays paused until
    /// Unpause.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool == true && !Level22Blast.hasExploded && !timeIncreaseClicked && !bPrintClicked)
        {
            if (!TutorialShow.OnTutorialShowing)
            {
                Debug.Log("paused");
                Pause();
            }
        }
        else
        {
            Debug.Log("resumed");
        }
    }

    /// <summary>
    /// Resumes through a three-second Ready countdown instead of at once, so the player can get
    /// ready before the bombs tick again.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        // Called directly rather than by name, so this countdown cannot be stopped with
        // StopCoroutine by string.
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }
    /// <summary>
    /// Overload of Pause used as the resume countdown. The argument is not read, and the length is
    /// the fixed 3 seconds of real time.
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
        // Full speed and the HUD buttons come back only after the countdown, and Isunpause is
        // cleared last so Escape works again.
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
    /// Sets the global listener volume without saving it. The next Awake reloads masterVolume from
    /// PlayerPrefs.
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
    /// Retry from the play or Game Over state. It stops pending drops, destroys Bomb1-tagged
    /// objects, clears rating and win panels, resets the count and restarts through
    /// WaitToDropBombGO.
    /// </summary>
    public void RetryCase()
    {
        BombSpot.SetActive(false);
        BombSpot1.SetActive(false);
        BombSpot2.SetActive(false);
        BombSpot3.SetActive(false);
        BombSpot4.SetActive(false);
        BombSpot5.SetActive(false);
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WaitToDropBomb3");
        StopCoroutine("WaitToDropBomb4");
        StopCoroutine("WaitToDropBomb5");
        StopCoroutine("WaitToDropBomb6");
        // Counts retries for Ads_Punish. Start resets the count on each level load.
        Ads_Punish.blastedTimes += 1;
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(obj);
        }
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Level22Bmb.instance.onGround = false;
        Level22RatingManager.instance.welldonePanel.SetActive(false);
        Level22RatingManager.instance.awesomePanel.SetActive(false);
        Level22RatingManager.instance.nicePanel.SetActive(false);
        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        won.SetActive(false);
        // Cleared just before the restart so FixedUpdate does not rerun the loss branch during the
        // new attempt.
        Level22Blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);
    }
    /// <summary>
    /// Retry from the win screen. It follows the same reset as RetryCase and also unblocks touches.
    /// </summary>
    public void WINRetryCase()
    {
        // Stopped first so a pending win panel cannot appear over the fresh attempt.
        StopCoroutine("WIN_delay");
        StopCoroutine("WaitToDropBombGO");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("WaitToDropBomb3");
        StopCoroutine("WaitToDropBomb4");
        StopCoroutine("WaitToDropBomb5");
        StopCoroutine("WaitToDropBomb6");
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(obj);
        }
        Level22Bmb.instance.onGround = false;
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Level22RatingManager.instance.welldonePanel.SetActive(false);
        Level22RatingManager.instance.awesomePanel.SetActive(false);
        Level22RatingManager.instance.nicePanel.SetActive(false);
        bombsSafeCount = 0;
        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
        won.SetActive(false);
        touchDisabler.SetActive(false);
        Level22Blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);
    }
    /// <summary>
    /// Restores timeScale first, because MM waits with scaled WaitForSeconds and would stall if the
    /// game were paused.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1f;
        StartCoroutine(MM(mainmenuScene));
    }
    /// <summary>
    /// Shows the loading bar, waits one second, starts the async load, then sets
    /// allowSceneActivation to true four seconds later.
    /// </summary>
    IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }
    /// <summary>
    /// Clears the Casebombsucess flags on caseCheckGarage, caseCheck and caseChecklvl11 before
    /// loading LeveltoLoad. The loading steps match MM.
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
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4f);
        operation.allowSceneActivation = true;
    }
    /// <summary>
    /// Freezes time completely while the hint menu is open and hides the HUD buttons behind the
    /// touch blocker.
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
    /// <summary>
    /// Undoes showHINTMenu and resumes at once, with no Ready countdown.
    /// </summary>
    public void CloseHintMenu()
    {
        uiSfx.enabled = false;
        hintMenu.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        Time.timeScale = 1f;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// bPrintClicked keeps OnApplicationPause from calling Pause while the blueprint flow holds the
    /// time scale.
    /// </summary>
    public void showBluePrint()
    {
        bPrintClicked = true;
        StartCoroutine(hintpause(1));
    }
    /// <summary>
    /// Sets the static flag first, so Update greys out both timer buttons, and clears
    /// bPrintClicked, so backgrounding the app is handled normally after this flow.
    /// </summary>
    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;
        StartCoroutine(hintTimerpause(0));
    }
    /// <summary>
    /// Closing the blueprint resumes play, or restarts it when the level had already exploded. Both
    /// paths run the three-second Ready countdown first.
    /// </summary>
    public void CloseBP()
    {
        if (Level22Blast.hasExploded)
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
    /// Same real-time countdown as the resume countdown. It then restores the HUD and clears
    /// bPrintClicked.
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
    /// Restart variant. After the countdown it restores normal time before startAfterGOver, so the
    /// new drop schedule's scaled waits advance.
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
    /// Closing the extra-time panel follows the same resume-or-restart split as CloseBP.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (Level22Blast.hasExploded)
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
    /// Resumes after the extra-time panel. Unlike closeBP it leaves bPrintClicked as it is.
    /// </summary>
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
        touchDisabler.SetActive(false);
    }
    /// <summary>
    /// Restart variant after a loss. It restores time before startAfterGOver, just as closeBPGO
    /// does.
    /// </summary>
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
    }
    #endregion

    #region"Buggy Noise fix__________________________________________________________________________________________"
    /// <summary>
    /// Started by name in every drop coroutine. It hides the six start effects one scaled second
    /// later.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false); bombStartFxDup1.SetActive(false); bombStartFxDup2.SetActive(false); bombStartFxDup3.SetActive(false); bombStartFxDup4.SetActive(false); bombStartFxDup5.SetActive(false);
    }
    /// <summary>
    /// Half-second delay between the win effects and the win panel. WINRetryCase stops it by this
    /// name.
    /// </summary>
    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(.5f);
        won.SetActive(true);
        touchDisabler.SetActive(true);
    }
    #endregion
    /// <summary>
    /// Set in the Inspector and used as the GameAnalytics progression id for the Start, Fail and
    /// Complete events.
    /// </summary>
    [SerializeField]
    private string Level_Name;
    /// <summary>
    /// Timer display, hidden on explosion and shown again by startAfterGOver.
    /// </summary>
    public GameObject Timer;
    /// <summary>
    /// Static flag that is true when the BONDAM bomb is selected and set false at each drop
    /// otherwise. Being static, it can be read without a reference to this manager.
    /// </summary>
    public static bool BB;
}
