/*
 * Runs one bomb level: Awake applies the saved volume and an optional five-second timer bonus, and
 * Start shows hints for the chosen bomb and starts WaitToDropBomb, which spawns the bomb prefab
 * picked by PlayerPrefs flags at bomb1Pos. FixedUpdate watches shared state (countdown,
 * Lnew2_Blast.hasExploded and bombsSafeCount) to switch the timer alert and to run the fail path
 * or the win path once per event. Retry and continue methods destroy objects tagged Bomb1, reset
 * bombsSafeCount and the bomb counter, and respawn through WaitToDropBombGO. Pause, hint,
 * blueprint and timer panels freeze play through Time.timeScale and wait on real time before
 * resuming.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using GameAnalyticsSDK;

public class Lnew2_manager : MonoBehaviour
{
   
    public BombSpot_follow Bombfollow;
    /// <summary>
    /// Both drop coroutines spawn only while this is false, and every assignment in this class
    /// writes false.
    /// </summary>
    private bool Iscreated1;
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
    private GameObject freeBombClone;
    private GameObject freeBomb2Clone;
    private GameObject blueBombClone;
    private GameObject redBombClone;
    private GameObject yellowBombClone;
    private GameObject singleTNTBombClone;
    private GameObject doubleTNTBombClone;
    private GameObject waterMelonbombClone;
    private GameObject BondamBombClone;

    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int delayPUCHAKAYA;
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static, so other classes can read and change it; FixedUpdate reads it for the alert display
    /// and resets it when a bomb explodes.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake, so it points at the most recently loaded manager.
    /// </summary>
    public static Lnew2_manager instance;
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
    public static bool Onebombsafe = false;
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
    /// Static flags outlive a scene reload. Update reads timeIncreaseClicked to grey out both timer
    /// buttons, and OnApplicationPause skips its automatic pause while either flag is set.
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
    private bool timeSucess;
    public Lnew2_RatingManager rm;
    private bool Isunpause;
    /// <summary>
    /// Latches that make the fail and win blocks in FixedUpdate run once per event instead of on
    /// every physics step.
    /// </summary>
    private bool failHandled;
    private bool winHandled;
    /// <summary>
    /// Static; it is true only while the BONDAM bomb is selected, and it is recomputed on Start and
    /// on each drop.
    /// </summary>
    public static bool BB;
    public GameObject Timer;
    [SerializeField]
    private string Level_Name = null;

    void Awake()
    {
        instance = this;
        // The value saved under masterVolume then overwrites this; GetFloat returns 0 for a key
        // that was never saved, so the listener then starts silent.
        AudioListener.volume = 1;
        StartCoroutine("WaitToShowUI");
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");


        #region


        // The bonus is added before Start copies delayPUCHAKAYA into delay, so it carries into
        // every timer choice; for example, delay 20 becomes 25.
        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            
            delay += 5;
            delayBlue += 5;
            delayPUCHAKAYA += 5;
            realTime += 5;
            DrealTime += 5;
           
        }

        #endregion

        // Clears the win counter and hides all three rating panels so that no result from a
        // previous run shows.
        bombsSafeCount = 0;
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
    }


    void Start()
    {
        // Cleared for each level; RetryCase increments it, so it counts retries within this scene.
        Ads_Punish.blastedTimes = 0;
        

        // Each hint is only switched on here; WaitToDropBombGO later shows or hides all three on
        // every respawn.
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

        // Both branches are needed because BB is static and would otherwise keep the value from an
        // earlier level.
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
        {
              

            BB = true;
        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {


            BB = false;
        }

        // Loads the saved collectible count into the static field on rotateCollectible.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");

        // Started by name because the win path stops it with StopCoroutine("WaitToDropBomb"), and
        // Unity stops a coroutine by name only if it was started by name.
        StartCoroutine("WaitToDropBomb", 1);



        #region GameAnalytics

        GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, Level_Name);

        #endregion


    }




    void Update()
    {

        // Refreshed every frame so the buttons follow the static flag even after it is set from
        // another coroutine or a previous scene.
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

        // Escape pauses only before an explosion and not during the three-second resume countdown,
        // which keeps Pause from stacking on top of Unpause.
        if (Lnew2_Blast.hasExploded == false && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();

        }



    }







    void FixedUpdate()
    {
        // In the last five seconds the red image and the alert animation take over; this repeats
        // every step while the condition holds.
        if (countdown <= 5)
        {

            imgRed.enabled = true;

            anim.SetBool("alert", true);

            imgBlack.enabled = false;

        }

        // Exact equality holds only when countdown sits right at the full timer, for example after
        // the fail path sets it back to delay (20 stays 20), which restores the calm display.
        if (countdown == delay)
        {
            imgBlack.enabled = true;

            imgRed.enabled = false;

            anim.SetBool("alert", false);

        }



        // Clearing the latch while no explosion is flagged lets the next explosion run the fail
        // block again.
        if (Lnew2_Blast.hasExploded == false)
            failHandled = false;

        // Fail path: it freezes the bomb follower, hides the spawn point and timer, enables the
        // explosion sounds, and schedules the game-over panel.
        if (Lnew2_Blast.hasExploded == true && !failHandled)
        {
           



            Bombfollow.enabled = false;

            bombStartFx.SetActive(false);

            BombSpot.SetActive(false);

            HrespawnSFX.enabled = true;

            Lnew2_Blast.blastSound = true;

            GetComponent<AudioSource>().enabled = true;

            Lnew2_Bomb.instance.onGround = false;

            Timer.SetActive(false);

            // Puts the timer back to full so the alert block switches off and the next drop starts
            // from the full time.
            countdown = delay;

            // waitGO waits in scaled time, so the panel appears one game second after the blast.
            StartCoroutine("waitGO", 1);

            pauseMenuB.SetActive(false);

            retryB.SetActive(false);

            ThirdEye.SetActive(false);


            AdB.SetActive(false);

            hintMenu.SetActive(false);


            // Cancels a respawn that may still be pending from a retry, so no new bomb appears
            // behind the game-over panel.
            StopCoroutine("WaitToDropBombGO");


            #region GameAnalytics

            GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);

            failHandled = true;

            #endregion

        }

        // offRikaSFX clears rikaTouched at once, so the sound is started only once per touch.
        if (rotateCollectible.rikaTouched == true)
        {
            rikaSFX.enabled = true;

            StartCoroutine("offRikaSFX");

        }

        // The win block runs only when exactly one bomb has been made safe; a value of 2 would not
        // trigger it, and any value other than 1 re-arms the latch.
        if (bombsSafeCount != 1)
            winHandled = false;

        if (bombsSafeCount == 1 && !winHandled)

        {

           
            winHandled = true;
            // Stops the first drop in case the win happens before its delay ends.
            base.StopCoroutine("WaitToDropBomb");
            Bombfollow.enabled = false;

            Lnew2_Blast.blastSound = true;

            Lnew2_Bomb.instance.onGround = false;
            BombSpot.SetActive(false);
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            ThirdEye.SetActive(false);
            AdB.SetActive(false);

            StartCoroutine("WIN_delay", 1);

            // Uses one bomb; the count is clamped at 0, and the display text is rewritten only in
            // that clamped case.
            Bomb_Count_Display.Instance.Bomb_Count--;

            if (Bomb_Count_Display.Instance.Bomb_Count <= 0)
            {
                Bomb_Count_Display.Instance.Bomb_Count = 0;
                Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();
            }


            // The achievement is reported only for an authenticated local user, and the result
            // callback ignores success.
            if (Social.localUser.authenticated == true)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool success) => { });
            }

            #region GameAnalytics

            GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, Level_Name);

            #endregion

        }



    }

    /// <summary>
    /// Slows time to nearly zero, waits about one real frame because the wait is measured on
    /// realtimeSinceStartup, clears the shop's ad flag, then hands over to hintpausewait, which
    /// ends fully frozen.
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
    /// Swaps the hint and game-over panels for the blueprint image, then leaves the game frozen
    /// through hintpausewait; closeBP or closeBPGO is what restores time.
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
    /// Waits one real second at near-zero speed, then sets timeScale to 0, so the game stays
    /// stopped until another method sets it back to 1.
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
    /// Applies the same timer bonus as IncreaseTime, but only after one real second. delay and
    /// delayBlue each grow by 3, for example 20 to 23.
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
    /// Runs on scaled time, so it completes only while timeScale is above zero.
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
    /// Continues after game over. Clearing hasExploded first lets FixedUpdate re-arm its fail
    /// latch, and any Bomb1-tagged leftovers are destroyed before the respawn. The bomb counter
    /// returns to OriginalCount.
    /// </summary>
    public void startAfterGOver()
    {
        Lnew2_Blast.hasExploded = false;

        StopCoroutine("waitGO");

        StopCoroutine("WaitToDropBombGO");

        GameObject[] objs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject obj in objs)
        {
            Destroy(obj);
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
    /// The same restart path for the Detected panel, except that it leaves hasExploded and the
    /// Timer object as they are.
    /// </summary>
    public void startAfterDETECTED()
    {
        StopCoroutine("waitDetected");

        StopCoroutine("WaitToDropBombGO");

        GameObject[] objs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject obj in objs)
        {
            Destroy(obj);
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

    /// <summary>
    /// Hides the spawn effect two scaled seconds after a bomb is created.
    /// </summary>
    IEnumerator waitfx()
    {

        yield return new WaitForSeconds(2);

        bombStartFx.SetActive(false);

    }


    IEnumerator offRikaSFX()
    {

        // Cleared before the wait so FixedUpdate does not restart this coroutine on the next step.
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);

        rikaSFX.enabled = false;

    }


    /// <summary>
    /// First drop of the level. It waits 1.5 seconds, then spawns exactly one prefab. The flags are
    /// tested in a fixed order (blue, red, yellow, freeBomb2, single TNT, double TNT, watermelon,
    /// BONDAM), and the first flag set wins, so with red and yellow both set, red is spawned.
    /// </summary>
    public IEnumerator WaitToDropBomb()
    {

        BombSpot.SetActive(true);

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }

        Lnew2_Blast.hasExploded = false;

        // offBsfx hides bombStartFx after one second, which can happen before the effect is
        // switched on after the 1.5-second wait.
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

                // The blue bomb runs on its own timer length.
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

                // Repeats the watermelon timer choice that Start already made.
                delay = delayPUCHAKAYA;
            }
            else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1)
            {

                BondamBombClone = Instantiate(BondamBomb, bomb1Pos.position, bomb1Pos.rotation);

            }


            else//FREE BOMB
            {

                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }

        

        // The spawn point starts following only after a bomb exists.
        Bombfollow.enabled = true;

            StartCoroutine("waitfx");
        }

    }


    /// <summary>
    /// Respawn used by every retry and continue path. It rebuilds the hints and the timer length,
    /// then spawns without the first drop's 1.5-second delay.
    /// </summary>
    IEnumerator WaitToDropBombGO()
    {
        

        BombSpot.SetActive(true);

        // Unlike Start, this also hides hints that no longer match, so switching bombs between
        // attempts leaves no stale hint.
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {

            singlewayHINT.SetActive(true);
        }
        else singlewayHINT.SetActive(false);

        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {

            doublewayHINT.SetActive(true);
        }
        else doublewayHINT.SetActive(false);

        if (PlayerPrefs.GetInt("redBombselected") == 1)
        {

            exitHINT.SetActive(true);
        }
        else exitHINT.SetActive(false);

        // Resets delay to the base value for the bomb type, so earlier additions do not pile up
        // across retries.
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {

            delay = delayPUCHAKAYA;
        }

        else if (PlayerPrefs.GetInt("WatermelonBombselected") != 1)

        {

            delay = realTime;

        }

        if (PlayerPrefs.GetInt("BONDAMbombselected") != 1)
        {
            BB = false;
        }



        // Once a timer bonus was bought, every later respawn adds 3 again; for example, realTime
        // 20 gives 23.
        if (timeSucess == true)
        {

            delay = delay + 3;

        }



        // Blue overrides the line above with delayBlue, which IncreaseTime already raised by 3, so
        // blue 15 becomes 18 and not 21.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {

            delay = delayBlue;
        }

        if (PlayerPrefs.GetInt("yellowBombselected") != 1)
        {

            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
        }

        // Writes pending PlayerPrefs changes to disk.
        PlayerPrefs.Save();

        Lnew2_Blast.hasExploded = false;

        StartCoroutine("offBsfx");

        if (Iscreated1 == false)
        {

            yield return new WaitForSeconds(0f);

            bombStartFx.SetActive(true);

            HrespawnSFX.enabled = false;

            Iscreated1 = false;



            // Same priority order as WaitToDropBomb; the timer was already chosen above, so no
            // branch here changes delay.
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



            else//FREE BOMB
            {

                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            Bombfollow.enabled = true;

            StartCoroutine("waitfx");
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
    /// Hides the ad warning after five scaled seconds.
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
    /// Stops time completely, hides the in-game buttons and the hint and game-over panels, and
    /// closes all three shop panels through ShopManager.instance.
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
    /// When the app is sent to the background, it pauses itself unless a bomb has exploded, a timer
    /// or blueprint flow is active, or a tutorial is showing.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool == true && !Lnew2_Blast.hasExploded && !timeIncreaseClicked && !bPrintClicked)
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
    /// Starts the three-second Ready countdown; Pause(int) is a separate coroutine overload, not
    /// the menu method.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }

    /// <summary>
    /// Isunpause blocks the Escape pause during the countdown. Time is nearly stopped for three
    /// real seconds, then set to 1, and the buttons are restored.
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

    /// <summary>
    /// Changes only the live listener volume; nothing here writes masterVolume, so the next Awake
    /// applies the saved value again.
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
    /// Restarts the current attempt. The increment counts retries for Ads_Punish, all Bomb1-tagged
    /// objects are destroyed, and the counter and rating panels are reset before the respawn.
    /// </summary>
    public void RetryCase()
    {

        

        StopCoroutine("WaitToDropBombGO");

        Ads_Punish.blastedTimes++;

        GameObject[] objs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject obj in objs)
        {
            Destroy(obj);
        }

        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        ThirdEye.SetActive(true);

        AdB.SetActive(true);



        Lnew2_RatingManager.instance.welldonePanel.SetActive(false);

        Lnew2_RatingManager.instance.awesomePanel.SetActive(false);
        Lnew2_RatingManager.instance.nicePanel.SetActive(false);


        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();





        bombsSafeCount = 0;
        won.SetActive(false);

        Lnew2_Blast.hasExploded = false;
        StartCoroutine("WaitToDropBombGO", 1);

    }


    /// <summary>
    /// Retry from the win screen. WIN_delay is also stopped so that a pending won panel cannot
    /// reappear after being hidden here.
    /// </summary>
    public void WINRetryCase()
    {

        StopCoroutine("WaitToDropBombGO");

        StopCoroutine("WIN_delay");

        GameObject[] objs = GameObject.FindGameObjectsWithTag("Bomb1");

        foreach (GameObject obj in objs)
        {
            Destroy(obj);
        }


        pauseMenuB.SetActive(true);

        retryB.SetActive(true);

        ThirdEye.SetActive(true);

        AdB.SetActive(true);


        Lnew2_RatingManager.instance.welldonePanel.SetActive(false);

        Lnew2_RatingManager.instance.awesomePanel.SetActive(false);
        Lnew2_RatingManager.instance.nicePanel.SetActive(false);


        bombsSafeCount = 0;
        won.SetActive(false);

        touchDisabler.SetActive(false);

        Bomb_Count_Display.Instance.Bomb_Count = Bomb_Count_Display.Instance.OriginalCount;
        Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

        Lnew2_Blast.hasExploded = false;

        StartCoroutine("WaitToDropBombGO", 1);
    }



    /// <summary>
    /// timeScale must be 1 because MM waits with WaitForSeconds, which would never finish while
    /// time is stopped.
    /// </summary>
    public void Mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }


    /// <summary>
    /// Shows the loading bar, starts the async load after one second, and sets allowSceneActivation
    /// four seconds later; the parameter shadows the field of the same name.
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
    /// Clears the static success flags on three case-check classes before loading LeveltoLoad, so
    /// the next level does not start already solved.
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
    /// Freezes play and blocks touches while the hint menu is open; CloseHintMenu undoes each of
    /// these steps.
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
    /// The flag is set first so OnApplicationPause cannot pop the pause menu over the blueprint.
    /// </summary>
    public void showBluePrint()
    {

        bPrintClicked = true;

        StartCoroutine(hintpause(1));
    }

    /// <summary>
    /// Adds 3 to delay and delayBlue, for example 20 to 23, and sets timeSucess so every later
    /// respawn adds 3 as well. timeIncreaseClicked then makes Update grey out both timer buttons.
    /// </summary>
    public void IncreaseTime()
    {
        timeSucess = true;
        timerIncreasedPanel.SetActive(true);
        timeIncreaseClicked = true;
        hintMenu.SetActive(false);
        GOver.SetActive(false);

        delay = delay + 3;
        delayBlue = delayBlue + 3;


        timeIncreaseClicked = true;
        bPrintClicked = false;
    }

    /// <summary>
    /// After an explosion, closing the blueprint also continues the game through closeBPGO;
    /// otherwise it only resumes play after the Ready countdown.
    /// </summary>
    public void CloseBP()
    {
        if (Lnew2_Blast.hasExploded)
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
    /// Three real seconds at near-zero speed, then normal time, restored buttons, and a cleared
    /// blueprint flag.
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
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
        bPrintClicked = false;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Calls startAfterGOver only once time is running again, so its respawn starts at normal
    /// speed.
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

    /// <summary>
    /// Same branching as CloseBP, for the timer-bonus panel.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (Lnew2_Blast.hasExploded)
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

    /// <summary>
    /// Continue variant: it waits three real seconds, restores time, and restarts through
    /// startAfterGOver.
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
        ThirdEye.SetActive(true);
        AdB.SetActive(true);
    }




    /// <summary>
    /// Shows the won panel and blocks touches half a scaled second after the win.
    /// </summary>
    IEnumerator WIN_delay()
    {

        yield return new WaitForSeconds(.5f);

        won.SetActive(true);

        touchDisabler.SetActive(true);
      


    }


    /// <summary>
    /// Hides the spawn effect one scaled second after a drop begins.
    /// </summary>
    IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1);

        bombStartFx.SetActive(false);
    }

}
