/*
 * Runs one bomb level. On wake it reads the saved player preferences to pick a countdown. On start
 * it spawns the selected bomb kind at the first spawn point, and 16 seconds later a duplicate at
 * the second point. FixedUpdate polls static flags that other scripts set (explosions, collectible
 * touches, case success, rewarded-ad watched) and switches panels, sounds and coroutines to match;
 * two safe bombs bring up the win panel. The retry and game-over paths stop the spawn coroutines,
 * destroy objects tagged "Bomb1", reset the shared statics and start WaitToDropBomb again. Timed
 * pauses hold Time.timeScale near zero and wait on real time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class Librarymanager : MonoBehaviour
{
    public static bool Onebombsafe = false;
    bool Iscreated1;

    public GameObject won;

    [Header("SFX")]
    public AudioSource HrespawnSFX;

    [Header("Bombs")]

    public GameObject freeBomb;
    public GameObject freeBomb2;
    /// <summary>
    /// Bomb prefabs, one per kind; WaitToDropBomb and WaitToDropBomb2 pick one by checking
    /// PlayerPrefs "...selected" keys in a fixed order.
    /// </summary>
    public GameObject blueBomb, redBomb, yellowBomb, singleTNTbomb, doubleTNTbomb, watermelonBomb;
    /// <summary>
    /// bomb1Pos is where WaitToDropBomb places the first bomb; bomb2Pos is where WaitToDropBomb2
    /// places the duplicate.
    /// </summary>
    public Transform bomb1Pos, bomb2Pos;

    GameObject freeBombClone;
    GameObject freeBomb2Clone;
    GameObject blueBombClone, redBombClone, yellowBombClone, singleTNTBombClone, doubleTNTBombClone, waterMelonbombClone;

    [Header("TIMER")]

    public int delay;
    public int delayBlue;
    public int realTime;
    public int DrealTime;
    public int adwatchNtimer;
    /// <summary>
    /// Static so other scripts can read and change it; Awake seeds it, and FixedUpdate switches to
    /// the red alert look once it reaches 5 or less.
    /// </summary>
    public static float countdown;
    /// <summary>
    /// Set in Awake, so it holds whichever Librarymanager woke last.
    /// </summary>
    public static Librarymanager instance;
    public Image imgBlack;
    public Image imgRed;

    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;
    public GameObject bombStartFx1;

    [Header("UI")]
    public GameObject pauseMenuB;
    public GameObject pauseMenu;
    public GameObject retryB;
    public GameObject AdB;
    public GameObject unmute;
    public GameObject GOver;
    public bool bombOneSafe;
    public GameObject uiBar;
    public Text rikaC;
    public GameObject singlewayHINT;
    public GameObject doublewayHINT;
    public GameObject exitHINT;
    public bool win1;

    public static bool twoBombsSafe;
    /// <summary>
    /// FixedUpdate treats exactly 2 as a win; every restart path sets it back to 0.
    /// </summary>
    public int bombsSafeCount;

    [Header("Dup bombs")]
    public GameObject freeBombDUP;
    public GameObject freeBomb2DUP;
    public GameObject blueBombDUP, redBombDUP, yellowBombDUP, singleTNTbombDUP, doubleTNTbombDUP, watermelonBombDUP;

    GameObject freeBombCloneDUP;
    GameObject freeBomb2CloneDUP;
    GameObject blueBombCloneDUP, redBombCloneDUP, yellowBombCloneDUP, singleTNTBombCloneDUP, doubleTNTBombCloneDUP, waterMelonbombCloneDUP;


    public GameObject adWarning;

    public int LeveltoLoad;

    public GameObject hintMenu;
    public GameObject showBluePrintIMG;
    public GameObject timerIncreasedPanel;

    /// <summary>
    /// Mark which reward the player asked for before watching an ad; showBluePrint and IncreaseTime
    /// each set one and clear the other, and FixedUpdate acts when one is set together with
    /// RAdWatched.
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
    public GameObject timert;

    public int mainmenuScene;
    public GameObject Ready;

    public GameObject touchDisabler;

    /// <summary>
    /// Set once a time reward is granted; from then on each WaitToDropBomb adds 3 to delay.
    /// </summary>
    bool timeSucess;
    public ratingManagerLvl9 rm;
    /// <summary>
    /// True during the 3-second resume countdown, so Escape can't reopen the pause menu while it
    /// runs.
    /// </summary>
    bool Isunpause;
    /// <summary>
    /// Keeps the ad warning to one showing for each instance, even while blastedTimes stays at 5.
    /// </summary>
    bool adWarningShown;

    void Awake()
    {
        instance = this;
        AudioListener.volume = 1f;

        StartCoroutine("WaitToShowUI");

        // Replaces the 1 set just above with the saved volume; GetFloat returns 0 when the key was
        // never saved, which leaves audio silent.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // Blue bombs use their own countdown length. These are inspector values, read before Start
        // can change delay.
        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            countdown = delayBlue;
        }
        else
        {
            countdown = delay;
        }

        bombsSafeCount = 0;

        // rm must be assigned in the inspector, or these lines throw during Awake.
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {

        // Each check is separate, so more than one hint can show if several keys are 1.
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
        {
            singlewayHINT.SetActive(true);
        } if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
        {
            doublewayHINT.SetActive(true);
        } if (PlayerPrefs.GetInt("redBombselected") == 1)
        {
            exitHINT.SetActive(true);
        }

        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
        {
            timert.SetActive(false);
            // Watermelon bombs hide the timer and get a countdown of 5000.
            delay = 5000;

        }

        // Loads the saved collectible count into the shared static and shows it.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        rikaC.text = " " + rotateCollectible.rikasCollected;


        bombsSafeCount = 0;
        // Started by name so the StopCoroutine("WaitToDropBomb") calls elsewhere can stop it; the
        // name-based stop only finds coroutines started this way.
        StartCoroutine("WaitToDropBomb", 1);

        

    }

    // Update is called once per frame
    void Update()
    {

        // Escape pauses only while neither explosion has happened and no resume countdown is
        // running.
        if (!lvl9Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();

        }

    }

    /// <summary>
    /// Polls shared state each physics step. With Time.timeScale at 0 or near 0, fixed steps stop,
    /// so none of these reactions run while paused.
    /// </summary>
    private void FixedUpdate()
    {
        if (countdown <= 5f)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }

        // Exact float-to-int comparison; it matches only when countdown equals delay, e.g. 20f
        // against 20.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }

        // This branch runs on every fixed step while either explosion flag stays true, so waitGO
        // can be queued many times; startAfterGOver stops them all by name.
        if (lvl9Blast.hasExploded || lvl9Blast1.hasExploded)
        {
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            bombStartFx.SetActive(false);

            HrespawnSFX.enabled = true;

            lvl9Blast.blastSound = true;

            GetComponent<AudioSource>().enabled = true;

            bomb1lvl9.instance.onGround = false;

            StartCoroutine("waitGO", 1);

            hintMenu.SetActive(false);
            timerIncreasedPanel.SetActive(false);
        }

        // offRikaSFX clears rikaTouched at once, so one touch plays the sound once.
        if (rotateCollectible.rikaTouched)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        if (!lvl9Blast.hasExploded && !case_touch.caseTouched)
        {
            if (caseChecklvl9.Casebombsucess)
            {
                case_touch.instance.enabled = false;
            }
        }

        // Stopping both spawn coroutines here keeps a pending duplicate bomb from appearing after
        // the win.
        if (bombsSafeCount == 2)
        {
            twoBombsSafe = true;
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");
            blast.blastSound = true;
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            won.SetActive(true);
            touchDisabler.SetActive(true);
        }

        // blastedTimes goes up on each retry; the warning appears when it reaches exactly 5 and
        // the "removeads" key isn't 1.
        if (Ads_Punish.blastedTimes == 5)
        {
            if (PlayerPrefs.GetInt("removeads") != 1 && !adWarningShown)
            {
                adWarningShown = true;
                adWarning.SetActive(true);
                StartCoroutine("hideAdWarning");
            }
        }

        // RAdWatched is cleared inside hintpause only after one real second.
        if (MoPubDemoGUI.instance.RAdWatched && bPrintClicked)
        {
            StartCoroutine(hintpause(1));
        }

        if (MoPubDemoGUI.instance.RAdWatched && timeIncreaseClicked)
        {
            StartCoroutine(hintTimerpause(1));
        }
    }

    /// <summary>
    /// A scale of 0.00001 instead of 0, with a loop on realtimeSinceStartup, because WaitForSeconds
    /// counts scaled time and would stall. After one real second it swaps the hint menu for the
    /// blueprint image; hintpausewait then freezes time fully until CloseBP.
    /// </summary>
    IEnumerator hintpause(int p)
    {
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        hintMenu.SetActive(false);
        MoPubDemoGUI.instance.RAdWatched = false;
        showBluePrintIMG.SetActive(true);
        StartCoroutine(hintpausewait(1));
    }

   

    /// <summary>
    /// Holds near-frozen time for one more real second, then sets the scale to exactly 0.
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
    /// Grants the time reward after one real second. Setting timeSucess makes later drops add 3 as
    /// well; e.g. with realTime 20 the next drop gets 23. delayBlue keeps its +3 for the rest of
    /// the scene.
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

        MoPubDemoGUI.instance.RAdWatched = false;

        hintMenu.SetActive(false);

        delay += 3;
        delayBlue += 3;


        StartCoroutine(hintpausewait(1));
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so this shows game over one game second after the
    /// explosion.
    /// </summary>
    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1);
        GOver.SetActive(true);
        touchDisabler.SetActive(true);
    }

    /// <summary>
    /// Restarts after game over. waitGO is stopped first, so a pending copy can't reopen the
    /// game-over panel after it has been hidden.
    /// </summary>
    public void startAfterGOver()
    {
        StopCoroutine("waitGO");
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");

        foreach (GameObject bombCL in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bombCL);
        }

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        bombsSafeCount = 0;
        twoBombsSafe = false;

        GOver.SetActive(false);
        touchDisabler.SetActive(false);

        caseChecklvl9.Casebombsucess = false;
        // The case component was disabled in FixedUpdate after a case success; it is re-enabled
        // for the new attempt.
        case_touch.instance.enabled = true;
        lvl9Blast.hasExploded = false;
        lvl9Blast1.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Unlike WINretry, this counts toward the ad warning and leaves touchDisabler as it was.
    /// </summary>
    public void retry()
    {
        Ads_Punish.blastedTimes++;

        // Resets the transparency animation for the new attempt.
        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        foreach (GameObject bombCL in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bombCL);
        }

        ratingManagerLvl9.instance.welldonePanel.SetActive(false);
        ratingManagerLvl9.instance.awesomePanel.SetActive(false);
        ratingManagerLvl9.instance.nicePanel.SetActive(false);

        bombsSafeCount = 0;
        twoBombsSafe = false;

        won.SetActive(false);

        caseChecklvl9.Casebombsucess = false;
        case_touch.instance.enabled = true;
        lvl9Blast.hasExploded = false;
        lvl9Blast1.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Restarts after a win: it also hides touchDisabler, which the win state turned on, and does
    /// not add to blastedTimes.
    /// </summary>
    public void WINretry()
    {

        transparency.instance.anim.SetBool("Istrans", false);
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        foreach (GameObject bombCL in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bombCL);
        }

        ratingManagerLvl9.instance.welldonePanel.SetActive(false);
        ratingManagerLvl9.instance.awesomePanel.SetActive(false);
        ratingManagerLvl9.instance.nicePanel.SetActive(false);

        bombsSafeCount = 0;
        twoBombsSafe = false;

        won.SetActive(false);
        touchDisabler.SetActive(false);

        caseChecklvl9.Casebombsucess = false;
        case_touch.instance.enabled = true;
        lvl9Blast.hasExploded = false;
        lvl9Blast1.hasExploded = false;

        StartCoroutine("WaitToDropBomb", 1);
    }

    IEnumerator offRikaSFX()
    {
        // Cleared before the wait so FixedUpdate doesn't start this coroutine again on the next
        // step.
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        rikaSFX.enabled = false;
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(.5f);
        sucessIndicator.instance.bomb1sucess = true;
    }

    IEnumerator waitfx()
    {
        yield return new WaitForSeconds(2f);
        bombStartFx.SetActive(false);

    }

    /// <summary>
    /// Rebuilds the hints and countdown from PlayerPrefs on every drop. The order matters:
    /// watermelon gives 5000, otherwise realTime; timeSucess adds 3; then a blue selection replaces
    /// the result with delayBlue. E.g. realTime 20 with timeSucess gives 23, but blue with
    /// delayBlue 25 gives 25.
    /// </summary>
    public IEnumerator WaitToDropBomb()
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
            timert.SetActive(false);
            delay = 5000;
        }
        else
        {
            timert.SetActive(true);
            delay = realTime;
        }

        if (timeSucess)
        {
            delay += 3;
        }

        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            delay = delayBlue;
        }

        if (PlayerPrefs.GetInt("yellowBombselected") == 1)
        {
            rotateCollectible.rikasCollected = rotateCollectible.rikasCollected + 0;
        }

        // Writes any pending PlayerPrefs changes to disk.
        PlayerPrefs.Save();

         

        ThreeBlast1.hasExploded = false;
        StartCoroutine("offBsfx");

        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(0);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;

            Iscreated1 = false;

            // The first key equal to 1 wins, in the order blue, red, yellow, freeBomb2, single
            // TNT, double TNT, watermelon; if none is set, the free bomb is used.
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
            else
            {

                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }

            StartCoroutine("waitfx");

            // Started by name so the win and restart paths can cancel the pending duplicate.
            StartCoroutine("WaitToDropBomb2");
        }
    }

    /// <summary>
    /// Spawns the duplicate of the selected kind at bomb2Pos after 16 seconds of game time, using
    /// the same key order as WaitToDropBomb; a blue duplicate also adds 3 to delay.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        yield return new WaitForSeconds(16f);

        bombStartFx1.SetActive(true);

        StartCoroutine("offBsfx");

        if (PlayerPrefs.GetInt("blueBombselected") == 1)
        {
            blueBombCloneDUP = Instantiate(blueBombDUP, bomb2Pos.position, bomb2Pos.rotation);
            delay += 3;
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
        else
        {

            freeBombCloneDUP = Instantiate(freeBombDUP, bomb2Pos.position, bomb2Pos.rotation);
        }

    }

    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }

    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5);
        adWarning.SetActive(false);
    }

    public void showRewarded()
    {
    }
    /// <summary>
    /// A scale of 0 freezes physics steps and scaled waits; touchDisabler blocks input to the scene
    /// behind the menu.
    /// </summary>
    public void Pause()
    {

        Time.timeScale = 0f;
        pauseMenu.SetActive(true);
        uiSfx.enabled = true;
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        AdB.SetActive(false);
        touchDisabler.SetActive(true);

    }

    /// <summary>
    /// The flag is true when the app loses focus. Pausing is skipped after an explosion and while a
    /// reward flow is active, so those flows are left as they are.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool && !lvl9Blast.hasExploded && _bool && !lvl9Blast1.hasExploded && !timeIncreaseClicked && !bPrintClicked)
        {
            Debug.Log("paused");

            Pause();
        }
        else
        {
            Debug.Log("resumed");
        }
    }
    /// <summary>
    /// Starts the 3-second resume countdown, the Pause(int) overload, with the Ready prompt
    /// visible.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);

        StartCoroutine(Pause(3));

        pauseMenu.SetActive(false);
    }

    /// <summary>
    /// Uses the same near-zero scale and real-time loop as the hint waits. Buttons, touch input and
    /// full speed come back only after 3 real seconds.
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
    /// Mute and unMute are not saved; the next scene load restores volume from "masterVolume" in
    /// Awake.
    /// </summary>
    public void Mute()
    {
        AudioListener.volume = 0f;
        unmute.SetActive(true);
    }
    public void unMute()
    {
        AudioListener.volume = 1f;
        unmute.SetActive(false);
    }


    public void Mainmenu()
    {
        // Time.timeScale carries across scene loads, so it is reset first or the menu would open
        // frozen if the game was paused.
        Time.timeScale = 1f;
        StartCoroutine(MM(mainmenuScene));

    }

    IEnumerator MM(int mainmenuScene)
    {

        loadingBar.SetActive(true);

        yield return new WaitForSeconds(0);


        operation = SceneManager.LoadSceneAsync(mainmenuScene);

        while (!operation.isDone)
        {
            // Async loads report at most 0.9 until the scene activates, so dividing by 0.9 maps
            // that to a full bar; e.g. 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            loadingDone = true;
            yield return null;
        }

    }

    public void NextLevel()
    {
        // These success flags are static and would otherwise carry over into the next scene.
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;

        StartCoroutine(loadLvl(LeveltoLoad));
    }


    IEnumerator loadLvl(int sceneIndex)
    {

        loadingBar.SetActive(true);
        

        // The 5-second delay runs on game time before the load begins.
        yield return new WaitForSeconds(5);
        operation = SceneManager.LoadSceneAsync(sceneIndex);

        while (!operation.isDone)
        {
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            loadingDone = true;
            yield return null;
        }

    }

    /// <summary>
    /// Freezes the game while the hint choices are shown; CloseHintMenu undoes each step.
    /// </summary>
    public void showHINTMenu()
    {
        uiSfx.enabled = true;

        hintMenu.SetActive(true);

        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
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
        AdB.SetActive(true);

        Time.timeScale = 1f;

        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Only records the choice; FixedUpdate applies it once the rewarded ad reports it was watched.
    /// </summary>
    public void showBluePrint()
    {

        bPrintClicked = true;
        timeIncreaseClicked = false;

        

        
    }

    public void IncreaseTime()
    {
        timeIncreaseClicked = true;
        bPrintClicked = false;

        

        
    }

    /// <summary>
    /// After an explosion, closing goes through closeBPGO, which also restarts the level via
    /// startAfterGOver; otherwise play resumes after the countdown.
    /// </summary>
    public void CloseBP()
    {

        if (lvl9Blast.hasExploded || lvl9Blast1.hasExploded)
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
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;

        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);


        // Cleared so a later rewarded ad isn't taken as another blueprint request.
        bPrintClicked = false;
    }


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
        
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

        bPrintClicked = false;
        
    }

    /// <summary>
    /// Same split as CloseBP: after an explosion the level restarts, otherwise play simply resumes.
    /// </summary>
    public void CloseTimerSucess()
    {
        if (lvl9Blast.hasExploded || lvl9Blast1.hasExploded)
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
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;

        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

    }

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

        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);

    }


    /// <summary>
    /// Hides both spawn effects one game second after a bomb appears.
    /// </summary>
    IEnumerator offBsfx()
    {

        yield return new WaitForSeconds(1);
        bombStartFx.SetActive(false);
        bombStartFx1.SetActive(false);

    }
}
