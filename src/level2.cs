/*
 * Runs a classic level: WaitToDropBomb drops the bomb chosen in the shop at bomb1Pos, and the bomb
 * (bomb1) starts the countdown from delay. The level is won when the bomb reaches sucessIndicator
 * (with level2B in the scene, when its bomb is safe as well) and lost when blast explodes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

/// <summary>
/// Needs a sucessIndicator in the scene, since FixedUpdate reads sucessIndicator.instance without a
/// null check; level2B is optional and is found through its static instance.
/// </summary>
public class level2 : MonoBehaviour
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
    /// Static, so it keeps its value across scene loads; Awake sets it from delay each time the
    /// level opens.
    /// </summary>
    public static float countdown;

    public static level2 instance;
    /// <summary>
    /// Latched true once the first bomb is safe and cleared only by Awake and Retry, so the win can
    /// wait for the second bomb without losing the first.
    /// </summary>
    public static bool Onebombsafe = false;
    /// <summary>
    /// True when the Bondam bomb is selected, set by WaitToDropBomb even when an earlier flag
    /// picked another bomb.
    /// </summary>
    public static bool BB = false;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject pauseMenuB;
    public GameObject retryB;
    public GameObject Gover;
    public GameObject hintMenu;
    public GameObject Ready;
    public GameObject touchDisabler;
    public GameObject loadingBar;
    public int LeveltoLoad;
    public int mainmenuScene;
    public ratingManager rm;

    [SerializeField]
    private string Level_Name;
    bool Isunpause;
    /// <summary>
    /// winHandled and failHandled make each outcome run once: FixedUpdate sets one when its branch
    /// fires and clears it when the condition goes false, so a retry re-arms it.
    /// </summary>
    bool winHandled;
    bool failHandled;

    void Awake()
    {
        instance = this;
        Onebombsafe = false;
        sucessIndicator2.bomb2sucess = false;
        countdown = delay;
        // PlayerPrefs.GetFloat gives 0 for a missing key, so the level is silent until a master
        // volume is saved.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
    }

    void Start()
    {
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        // Started by name so that Retry and the win branch can stop it with
        // StopCoroutine("WaitToDropBomb").
        StartCoroutine("WaitToDropBomb", 1);
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }

    void Update()
    {
        // Isunpause blocks Escape during the resume countdown, whose end would otherwise set
        // timeScale back to 1 and show pauseMenu while pauseMenuB is open.
        if (!blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();
        }
    }

    void FixedUpdate()
    {
        if (sucessIndicator.instance.bomb1sucess)
        {
            Onebombsafe = true;
        }

        // Example without level2B: once bomb1sucess is seen, Onebombsafe stays true, the condition
        // holds and the branch below fires on that step only.
        if (!(Onebombsafe && (level2B.instance == null || sucessIndicator2.bomb2sucess))) winHandled = false;
        if (Onebombsafe && (level2B.instance == null || sucessIndicator2.bomb2sucess) && !winHandled)
        {
            winHandled = true;
            // Stops a drop still waiting, so no bomb appears after the win.
            StopCoroutine("WaitToDropBomb");
            won.SetActive(true);
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            touchDisabler.SetActive(true);
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
        }

        if (!blast.hasExploded) failHandled = false;
        // An explosion after the first bomb is safe is not a loss.
        if (blast.hasExploded && !sucessIndicator.instance.bomb1sucess && !failHandled)
        {
            failHandled = true;
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            hintMenu.SetActive(false);
            // Game over waits one scaled second, so a pause holds it back.
            StartCoroutine("waitGO", 1);
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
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
        // Cleared before the wait, so the fail check re-arms as soon as a new drop starts.
        blast.hasExploded = false;
        delay = PlayerPrefs.GetInt("blueBombselected") == 1 ? delayBlue : realTime;
        BB = PlayerPrefs.GetInt("BONDAMbombselected") == 1;
        GameObject bomb = freeBomb;
        // The first flag set in this order wins and freeBomb is the default; with both blue and
        // red set to 1, the blue bomb drops.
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
    }

    public void startAfterGOver()
    {
        // Stops a game-over panel still pending from the explosion, so it cannot appear after the
        // restart.
        StopCoroutine("waitGO");
        blast.hasExploded = false;
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void Retry()
    {
        StopCoroutine("WaitToDropBomb");
        // Every object tagged Bomb1 is removed before the new drops start.
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
        won.SetActive(false);
        sucessIndicator.instance.bomb1sucess = false;
        Onebombsafe = false;
        if (level2B.instance != null)
        {
            sucessIndicator2.bomb2sucess = false;
            level2B.instance.StartCoroutine("WaitToDropBomb", 1);
        }
        startAfterGOver();
    }

    public void Pause()
    {
        // A timeScale of 0 halts FixedUpdate, physics and the scaled waits of the drop and
        // game-over coroutines.
        Time.timeScale = 0;
        pauseMenuB.SetActive(true);
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        hintMenu.SetActive(false);
        touchDisabler.SetActive(true);
    }

    void OnApplicationPause(bool _bool)
    {
        // Called with true when the app goes to the background; after an explosion the game-over
        // flow is left as it is.
        if (_bool && !blast.hasExploded)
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
        // Real time is used below because game time nearly stops here; with p = 3 play resumes
        // about 3 real seconds after Unpause.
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

    public void showHINTMenu()
    {
        hintMenu.SetActive(true);
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        Time.timeScale = 0;
        touchDisabler.SetActive(true);
    }

    public void CloseHintMenu()
    {
        hintMenu.SetActive(false);
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        Time.timeScale = 1;
        touchDisabler.SetActive(false);
    }

    public void Mainmenu()
    {
        // Restores timeScale first: loadLvl waits one scaled second, which would never pass at
        // timeScale 0 when this is called from the pause menu.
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
