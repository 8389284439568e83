/*
 * Runs the three-bomb level: WaitToDropBomb drops the bomb chosen in the shop at bomb1Pos (ThreeBomb1,
 * which starts the countdown from delay) and WaitToDropBomb2 drops bomb2 at bomb2Pos; ThreeBM2 drops
 * the third. The level is won when bombsSafeCount reaches 3 and lost when ThreeBlast1 explodes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class ThreeBM1 : MonoBehaviour
{
    public GameObject won;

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
    public GameObject bomb2;
    public Transform bomb2Pos;
    /// <summary>
    /// Seconds between the first bomb appearing and bomb2 being dropped.
    /// </summary>
    public int secondBmbdropTime;

    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int realTime;
    public static float countdown;

    public static ThreeBM1 instance;
    public static bool BB = false;
    /// <summary>
    /// The win test needs exactly 3; startAfterGOver puts it back to 0.
    /// </summary>
    public int bombsSafeCount;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject pauseMenuB;
    public GameObject retryB;
    public GameObject GOver;
    public GameObject hintMenu;
    public GameObject Ready;
    public GameObject touchDisabler;
    public GameObject loadingBar;
    public int LeveltoLoad;
    public int mainmenuScene;
    public ratingManagerlvl11 rm;

    [SerializeField]
    private string Level_Name;
    bool Isunpause;
    bool winSent, failSent;

    void Awake()
    {
        instance = this;
        // Seeds the countdown from the Inspector delay; the blast branch of FixedUpdate later
        // resets it to the delay WaitToDropBomb chose from the shop.
        countdown = delay;
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
    }

    void Start()
    {
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        StartCoroutine("WaitToDropBomb", 1);
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }

    void Update()
    {
        // Escape is ignored after a blast and during the Ready countdown, where Pause(int) would
        // restore timeScale 1 over the new pause.
        if (!ThreeBlast1.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();
        }
    }

    void FixedUpdate()
    {
        if (bombsSafeCount == 3)
        {
            // Stops both drops so that no further bomb appears once the level is won.
            StopCoroutine("WaitToDropBomb");
            StopCoroutine("WaitToDropBomb2");
            won.SetActive(true);
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            touchDisabler.SetActive(true);
            if (!winSent)
            {
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
                winSent = true;
            }
        }
        else
        {
            // Re-arms the Complete event whenever the count is below 3, so the next time it
            // reaches 3 is reported again.
            winSent = false;
        }

        if (ThreeBlast1.hasExploded)
        {
            // ThreeBM2 drops its bomb again at once; a full countdown keeps it from blasting.
            countdown = delay;
            pauseMenuB.SetActive(false);
            retryB.SetActive(false);
            hintMenu.SetActive(false);
            if (!failSent)
            {
                // Game over shows a second after the blast, unless startAfterGOver cancels waitGO
                // first.
                StartCoroutine("waitGO", 1);
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
                failSent = true;
            }
        }
        else
        {
            // Re-arms the Fail event once hasExploded is cleared, so each new blast is reported
            // once.
            failSent = false;
        }
    }

    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1f);
        touchDisabler.SetActive(true);
        GOver.SetActive(true);
    }

    IEnumerator WaitToDropBomb()
    {
        // Only hasExploded is reset here; the analytics flags re-arm through FixedUpdate's else
        // branches.
        ThreeBlast1.hasExploded = false;
        // With delayBlue 20 and realTime 15, a blue selection gives delay 20 and anything else
        // gives 15.
        delay = PlayerPrefs.GetInt("blueBombselected") == 1 ? delayBlue : realTime;
        BB = PlayerPrefs.GetInt("BONDAMbombselected") == 1;
        // The first selected key in the chain wins, with freeBomb if none is set; BB follows its
        // own key whatever bomb is picked.
        GameObject bomb = freeBomb;
        if (PlayerPrefs.GetInt("blueBombselected") == 1) bomb = blueBomb;
        else if (PlayerPrefs.GetInt("redBombselected") == 1) bomb = redBomb;
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1) bomb = yellowBomb;
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1) bomb = freeBomb2;
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1) bomb = singleTNTbomb;
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1) bomb = doubleTNTbomb;
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1) bomb = watermelonBomb;
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1) bomb = BondamBomb;

        yield return new WaitForSeconds(1.5f);
        Instantiate(bomb, bomb1Pos.position, bomb1Pos.rotation);
        // Chained after the first drop, so with secondBmbdropTime 4, bomb2 appears 1.5 + 4 = 5.5
        // seconds of scaled time after WaitToDropBomb starts.
        StartCoroutine("WaitToDropBomb2");
    }

    IEnumerator WaitToDropBomb2()
    {
        yield return new WaitForSeconds(secondBmbdropTime);
        Instantiate(bomb2, bomb2Pos.position, bomb2Pos.rotation);
    }

    // A continue clears the field: every bomb goes, saved or not, and all three are dropped again.
    public void startAfterGOver()
    {
        StopCoroutine("waitGO");
        // Stopping both drops first keeps a pending first or second bomb from landing after the
        // field is cleared.
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }
        // Clears the success flags held in other scripts' static fields and on ThreeBM2, so none
        // carries over to the restart.
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        ThreeBM2.instance.bombOneSafe = false;
        // StopCoroutine by name only reaches coroutines on the component it is called on, so
        // ThreeBM2's pending second drop is stopped there before its first drop restarts.
        ThreeBM2.instance.StopCoroutine("WaitToDropBomb2");
        ThreeBM2.instance.StartCoroutine("WaitToDropBomb", 1);
        ThreeBlast1.hasExploded = false;
        bombsSafeCount = 0;
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        GOver.SetActive(false);
        touchDisabler.SetActive(false);
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void Retry()
    {
        // Retry clears only the rating panels and the won panel; every bomb and flag reset comes
        // from startAfterGOver.
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
        won.SetActive(false);
        startAfterGOver();
    }

    public void Pause()
    {
        Time.timeScale = 0;
        // In this class pauseMenu is the panel shown while paused and pauseMenuB is the in-play
        // control; Pause(int) swaps them back.
        pauseMenu.SetActive(true);
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        hintMenu.SetActive(false);
        touchDisabler.SetActive(true);
    }

    void OnApplicationPause(bool _bool)
    {
        if (_bool && !ThreeBlast1.hasExploded)
        {
            Pause();
        }
    }

    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenu.SetActive(false);
    }

    // Resumes play p real seconds later, behind the Ready panel.
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        // Real time drives the wait, so p = 3 holds for 3 real seconds, during which game time
        // advances only about 0.00003 seconds.
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + p;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        touchDisabler.SetActive(false);
        Isunpause = false;
    }

    public void showHINTMenu()
    {
        hintMenu.SetActive(true);
        pauseMenuB.SetActive(false);
        retryB.SetActive(false);
        // Time stops fully while the hint is open, and Unity does not call FixedUpdate at
        // timeScale 0, so the win and blast checks wait too.
        Time.timeScale = 0;
        touchDisabler.SetActive(true);
    }

    public void CloseHintMenu()
    {
        hintMenu.SetActive(false);
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        // Resumes at once, without the Ready delay that Unpause uses.
        Time.timeScale = 1;
        touchDisabler.SetActive(false);
    }

    public void Mainmenu()
    {
        // loadLvl waits one second of scaled time, which would never pass at timeScale 0.
        Time.timeScale = 1;
        StartCoroutine(loadLvl(mainmenuScene));
    }

    public void NextLevel()
    {
        StartCoroutine(loadLvl(LeveltoLoad));
    }

    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadSceneAsync(sceneIndex);
    }
}
