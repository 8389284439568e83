/*
 * Runs the modern house: WaitToDropBomb drops the bomb chosen in the shop at bomb1Pos, and the bomb
 * (MH_BombMov) starts the countdown from delay. The level is won when the bomb reaches
 * ModernHouseSuccess and lost when MH_Blast explodes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class PoolManager : MonoBehaviour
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

    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int realTime;
    /// <summary>
    /// Static, so other scripts read it through the class, and it keeps its value across scene
    /// loads until reassigned.
    /// </summary>
    public static float countdown;

    public static PoolManager instance;
    public static bool BB = false;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject pauseMenuB;
    public GameObject retryB;
    public GameObject Gover;
    public GameObject Ready;
    public GameObject touchDisabler;
    public GameObject loadingBar;
    public int LeveltoLoad;
    public int mainmenuScene;
    public ModernHouseRating rm;

    [SerializeField]
    private string Level_Name;
    bool Isunpause;
    bool failReported;
    bool winReported;

    void Awake()
    {
        instance = this;
        // Seeds the countdown from delay as set in the Inspector; WaitToDropBomb later picks delay
        // from the shop choice without touching countdown.
        countdown = delay;
        // GetFloat returns 0 when masterVolume has never been saved, so the listener then starts
        // silent.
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
        // Isunpause blocks Escape during the 3-second resume, since Pause(int) ends by setting
        // timeScale to 1 and would undo the new pause.
        if (!MH_Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();
        }
    }

    void FixedUpdate()
    {
        // Checked on every physics step; winReported and failReported keep each analytics event to
        // one report per bomb drop.
        if (ModernHouseSuccess.instance.bomb1sucess)
        {
            StopCoroutine("WaitToDropBomb");
            won.SetActive(true);
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            touchDisabler.SetActive(true);
            if (!winReported)
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
            winReported = true;
        }

        // Requiring no success means a blast after the bomb was already saved shows no game over.
        if (MH_Blast.hasExploded && !ModernHouseSuccess.instance.bomb1sucess)
        {
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            if (!failReported)
            {
                // Game over appears one second after the blast, unless startAfterGOver stops
                // waitGO by name first.
                StartCoroutine("waitGO", 1);
                GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
            }
            failReported = true;
        }
    }

    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1f);
        touchDisabler.SetActive(true);
        Gover.SetActive(true);
    }

    IEnumerator WaitToDropBomb()
    {
        failReported = false;
        winReported = false;
        MH_Blast.hasExploded = false;
        // For example, with delayBlue 20 and realTime 15, blueBombselected 1 gives delay 20 and
        // any other value gives 15.
        delay = PlayerPrefs.GetInt("blueBombselected") == 1 ? delayBlue : realTime;
        BB = PlayerPrefs.GetInt("BONDAMbombselected") == 1;
        // The first key in this order that equals 1 decides the bomb, and freeBomb stays when none
        // does; BB is read on its own, so it can be true while an earlier key picks another bomb.
        GameObject bomb = freeBomb;
        if (PlayerPrefs.GetInt("blueBombselected") == 1) bomb = blueBomb;
        else if (PlayerPrefs.GetInt("redBombselected") == 1) bomb = redBomb;
        else if (PlayerPrefs.GetInt("yellowBombselected") == 1) bomb = yellowBomb;
        else if (PlayerPrefs.GetInt("freeBomb2selected") == 1) bomb = freeBomb2;
        else if (PlayerPrefs.GetInt("singleTNTBombselected") == 1) bomb = singleTNTbomb;
        else if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1) bomb = doubleTNTbomb;
        else if (PlayerPrefs.GetInt("WatermelonBombselected") == 1) bomb = watermelonBomb;
        else if (PlayerPrefs.GetInt("BONDAMbombselected") == 1) bomb = BondamBomb;

        // Scaled time, so the drop waits while the game is paused.
        yield return new WaitForSeconds(1.5f);
        Instantiate(bomb, bomb1Pos.position, bomb1Pos.rotation);
    }

    public void startAfterGOver()
    {
        StopCoroutine("waitGO");
        MH_Blast.hasExploded = false;
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void Retry()
    {
        // Stops a drop still in its 1.5-second wait, so the drop started by startAfterGOver is the
        // only bomb that appears.
        StopCoroutine("WaitToDropBomb");
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
        won.SetActive(false);
        // Cleared before the restart, or the next FixedUpdate would show the won panel again.
        ModernHouseSuccess.instance.bomb1sucess = false;
        startAfterGOver();
    }

    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenuB.SetActive(true);
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        touchDisabler.SetActive(true);
    }

    void OnApplicationPause(bool _bool)
    {
        // Unity passes true when the application is paused; after a blast the game-over flow is
        // left alone.
        if (_bool && !MH_Blast.hasExploded)
        {
            Pause();
        }
    }

    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenuB.SetActive(false);
    }

    // Resumes play p real seconds later, behind the Ready panel.
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        // Time.realtimeSinceStartup ignores timeScale, so with p = 3 the loop yields frame by
        // frame for 3 real seconds while game time moves about 0.00003 seconds.
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + p;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
        Ready.SetActive(false);
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        touchDisabler.SetActive(false);
        Isunpause = false;
    }

    public void Mainmenu()
    {
        // loadLvl waits one second of scaled time, which would never pass if this is called from
        // the pause panel at timeScale 0.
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
        // Loads by the build index set in the Inspector.
        SceneManager.LoadSceneAsync(sceneIndex);
    }
}
