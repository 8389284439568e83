/*
 * Runs the last level: WaitToDropBomb drops the bomb chosen in the shop at bomb1Pos and starts the
 * countdown that blast reads (level2.countdown) from delay; it runs while the bomb (bomb1Last) is on
 * the ground. A bomb reaching levelLastTrigger lifts the top house and startIce drops the second bomb
 * at bomb2Pos. The level is won when both bombs reach lvl14BCount and lost when blast explodes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

/// <summary>
/// Needs sucessIndicator, lt and rm set in the scene; lvl14BCount counts the safe bombs and
/// bomb1Last.instance gates the countdown.
/// </summary>
public class levelLast : MonoBehaviour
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
    public Transform bomb2Pos;

    [Header("TIMER")]
    public int delay;
    public int delayBlue;
    public int realTime;

    public static levelLast instance;
    /// <summary>
    /// Set by every SelectedBomb call from the Bondam flag alone.
    /// </summary>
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
    public levelLastTrigger lt;
    public ratingManager rm;

    [SerializeField]
    private string Level_Name;
    bool Isunpause;
    bool winHandled;
    /// <summary>
    /// The same one-shot guards as level2's: each clears when its condition goes false.
    /// </summary>
    bool failHandled;

    void Awake()
    {
        instance = this;
        // bCount and level2.countdown are statics that outlive the previous scene, so both are
        // reset here.
        lvl14BCount.bCount = 0;
        level2.countdown = delay;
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
        if (!blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
        {
            Pause();
        }
    }

    void FixedUpdate()
    {
        // Counts down only while the current bomb is on the ground; in FixedUpdate Time.deltaTime
        // is the fixed step, so at 0.02 s fifty steps remove one second.
        if (bomb1Last.instance != null && bomb1Last.instance.onGround)
        {
            level2.countdown -= Time.deltaTime;
        }

        if (lvl14BCount.bCount != 2) winHandled = false;
        // Exactly two arrivals are needed; winHandled lets the branch fire once per win.
        if (lvl14BCount.bCount == 2 && !winHandled)
        {
            winHandled = true;
            // Stops a second drop still waiting.
            StopCoroutine("WaitToDropBomb2");
            // Both bombs are safe: ratingManager rates the level on sucessIndicator.
            sucessIndicator.instance.bomb1sucess = true;
            won.SetActive(true);
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            touchDisabler.SetActive(true);
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
        }

        if (!blast.hasExploded) failHandled = false;
        // bomb1sucess, set on a win above, keeps a later explosion from counting as a loss.
        if (blast.hasExploded && !sucessIndicator.instance.bomb1sucess && !failHandled)
        {
            failHandled = true;
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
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

    GameObject SelectedBomb()
    {
        // BB follows the Bondam flag alone, even when an earlier flag below picks another bomb.
        BB = PlayerPrefs.GetInt("BONDAMbombselected") == 1;
        // The first flag set in this order wins and with none set freeBomb drops; both drops call
        // this and read the flags afresh.
        if (PlayerPrefs.GetInt("blueBombselected") == 1) return blueBomb;
        if (PlayerPrefs.GetInt("redBombselected") == 1) return redBomb;
        if (PlayerPrefs.GetInt("yellowBombselected") == 1) return yellowBomb;
        if (PlayerPrefs.GetInt("freeBomb2selected") == 1) return freeBomb2;
        if (PlayerPrefs.GetInt("singleTNTBombselected") == 1) return singleTNTbomb;
        if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1) return doubleTNTbomb;
        if (PlayerPrefs.GetInt("WatermelonBombselected") == 1) return watermelonBomb;
        if (PlayerPrefs.GetInt("BONDAMbombselected") == 1) return BondamBomb;
        return freeBomb;
    }

    IEnumerator WaitToDropBomb()
    {
        blast.hasExploded = false;
        delay = PlayerPrefs.GetInt("blueBombselected") == 1 ? delayBlue : realTime;
        // The countdown is reset here and not in the restart methods, so each restart gets its
        // full time from this coroutine.
        level2.countdown = delay;
        yield return new WaitForSeconds(1.5f);
        Instantiate(SelectedBomb(), bomb1Pos.position, bomb1Pos.rotation);
    }

    // The second bomb, once the top house is lifted; it shares the first bomb's countdown.
    public void startIce()
    {
        StartCoroutine("WaitToDropBomb2", 1);
    }

    IEnumerator WaitToDropBomb2()
    {
        yield return new WaitForSeconds(1.5f);
        Instantiate(SelectedBomb(), bomb2Pos.position, bomb2Pos.rotation);
    }

    public void startAfterGOverLvlLast()
    {
        // All three pending coroutines stop, so no old drop or game-over panel lands after the
        // restart.
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("WaitToDropBomb2");
        StopCoroutine("waitGO");
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }
        // Undoes what the level changed: the count, lt's chan and topHouse shown again, and its
        // animator's cam flag cleared.
        lvl14BCount.bCount = 0;
        lt.chan.SetActive(true);
        lt.topHouse.SetActive(true);
        lt.anim.SetBool("cam", false);
        // Clearing it re-arms the fail check in FixedUpdate.
        blast.hasExploded = false;
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        Gover.SetActive(false);
        touchDisabler.SetActive(false);
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void RetryLvlLast()
    {
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);
        won.SetActive(false);
        // Cleared because the win set it; left true, a later explosion would not count as a loss.
        sucessIndicator.instance.bomb1sucess = false;
        startAfterGOverLvlLast();
    }

    public void Pause()
    {
        // timeScale 0 halts FixedUpdate, so the countdown stops too.
        Time.timeScale = 0;
        pauseMenuB.SetActive(true);
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        touchDisabler.SetActive(true);
    }

    void OnApplicationPause(bool _bool)
    {
        // Called with true when the app goes to the background.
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
        // Real time is used because game time nearly stops; with p = 3 play resumes about 3 real
        // seconds later, and Isunpause blocks Escape meanwhile.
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
        // loadLvl waits one scaled second, which never passes at timeScale 0, so a call from the
        // pause menu needs this first.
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
