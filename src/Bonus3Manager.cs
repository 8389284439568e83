/*
 * Runs one round of the bonus stage and its menus. Awake applies the saved +5 second bonus to
 * delay. Start copies delay into the static countdown and starts WaitToDropBomb, which spawns the
 * bomb after one second. Update watches Bonus3Success.instance.bomb1sucess and B3Blast.hasExploded
 * to show the win or fail screen. restartGO and WinrestartGO clear all bombs and flags before
 * dropping a new one. Pause freezes time, Unpause resumes after a three-second realtime countdown,
 * and loadLvl and MM load scenes asynchronously behind a loading bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class Bonus3Manager : MonoBehaviour {

    bool Iscreated1;

    public GameObject BombSpot;
    public GameObject won;
    public GameObject pauseMenuB;
    public GameObject pauseMenu;
    public GameObject retryB;

    public GameObject mute;
    public GameObject unmute;

    [Header("SFX")]
    public AudioSource blastSfx;
    public AudioSource uiSfx;

    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    AsyncOperation operation;
    public int LeveltoLoad;
    public GameObject retryui;
    public GameObject pasueui;

    [Header("Bombs")]
    public GameObject bomb1;
    public Transform bomb1Pos;
    GameObject bomb1Clone;
    public GameObject go;

    public int mainmenuScene;

    /// <summary>
    /// Static, so the bomb, blast, timer and rating scripts can read and change it without a
    /// reference; B3Bomb resets it on each spawn.
    /// </summary>
    public static float countdown = 0;
    public GameObject startfx;
    public GameObject Ready;

    public static Bonus3Manager instance;

    [Header("TIMER")]
    public int delay;

    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    public Bonus3Success si;
    bool Isunpause;
    bool winHandled;
    bool failHandled;
    [SerializeField] string Level_Name;

    /// <summary>
    /// Awake runs before Start, so the extra 5 seconds is already in delay when Start and each new
    /// bomb copy it into countdown. Example: a delay of 20 with "+5SecActive" set to 1 starts the
    /// clock at 25.
    /// </summary>
    void Awake()
    {
        musicM_5.found = false;
        musicM_6.found = false;
        AudioListener.volume = 1;
        instance = this;
        si.bomb1sucess = false;

        if (PlayerPrefs.GetInt("+5SecActive") == 1)
        {
            delay += 5;
        }
    }

    void Start()
    {
        B3Blast.hasExploded = false;
        // Loads the shared rotateCollectible.rikasCollected balance that the shop spends.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
        StartCoroutine("WaitToDropBomb", 1);

        countdown = delay;
        // GetFloat returns 0 for a key that was never saved, and in that case the listener is
        // silent.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
        GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, Level_Name);
    }

    void Update()
    {
        // At 5 seconds or less, the red alert image and its animation replace the black image.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);

            imgBlack.enabled = false;

        }

        // This exact float comparison holds only while countdown still equals the value it was
        // reset to, before the bomb starts ticking. That is when the alert is cleared after a
        // restart.
        if (countdown == delay)
        {
            imgBlack.enabled = true;

            imgRed.enabled = false;
            anim.SetBool("alert", false);

        }

        // Success takes priority, because the fail branch below also requires this flag to be
        // false.
        if (Bonus3Success.instance.bomb1sucess == true && !winHandled)
        {
            winHandled = true;
            BombSpot.SetActive(false);
            retryui.SetActive(false);
            pasueui.SetActive(false);
            // The win panel appears after WIN_delay waits 0.5 seconds.
            StartCoroutine("WIN_delay", 1);
            GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, Level_Name);
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0, (bool success) => { });

            }

        }
        if (B3Blast.hasExploded == true && Bonus3Success.instance.bomb1sucess == false && !failHandled)
        {
            failHandled = true;
            BombSpot.SetActive(false);
            blastSfx.enabled = true;
            go.SetActive(true);
            retryui.SetActive(false);
            pasueui.SetActive(false);
            // Stops any pending drop, so no new bomb appears behind the fail screen.
            StopCoroutine("WaitToDropBomb");
            StartCoroutine("waitGO", 1);
            GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, Level_Name);
        }
        // Escape opens the pause menu only while the bomb is intact and no resume countdown is
        // running.
        if (!B3Blast.hasExploded)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!Isunpause)
                    Pause();
            }
        }
    }

    public void Bomb2()
    {
        StartCoroutine("WaitToDropBomb2", 1);
    }

    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1);
        go.SetActive(true);
    }

    /// <summary>
    /// Shows the spot, waits one scaled second, then spawns the bomb. blastSfx is switched off here
    /// so that the fail branch in Update can enable it again for the next explosion.
    /// </summary>
    IEnumerator WaitToDropBomb()
    {
        BombSpot.SetActive(true);
        yield return new WaitForSeconds(1f);
        startfx.SetActive(true);
        // wait hides startfx one second later.
        StartCoroutine("wait");
        blastSfx.enabled = false;
        Iscreated1 = false;
        bomb1Clone = Instantiate(bomb1, bomb1Pos.position, bomb1Pos.rotation);
    }

    /// <summary>
    /// Retry after a blast. The pending drop and fail coroutines are stopped first, so only the new
    /// WaitToDropBomb spawns a bomb. Every object tagged "Bomb1" is destroyed, and the shared flags
    /// and the camera animation are reset.
    /// </summary>
    public void restartGO()
    {

        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");
        // Each retry counts as a blast in Ads_Punish.blastedTimes, just as an explosion does in
        // B3Blast.ExplodeBomb.
        Ads_Punish.blastedTimes ++;
        winHandled = false;
        failHandled = false;
        Bonus3Success.instance.bomb1sucess = false;
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        B3Blast.hasExploded = false;
        B3Cam.instance.anim.SetBool("Isfun", false);
        go.SetActive(false);
        won.SetActive(false);
        retryui.SetActive(true);
        pasueui.SetActive(true);
        StartCoroutine("WaitToDropBomb", 1);
    }
    /// <summary>
    /// Replay after a win. Same reset as restartGO, but it also stops WIN_delay so the win panel
    /// cannot reappear, and it does not add to blastedTimes.
    /// </summary>
    public void WinrestartGO()
    {
        StopCoroutine("WIN_delay");
        winHandled = false;
        failHandled = false;
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");
        Bonus3Success.instance.bomb1sucess = false;
        foreach (GameObject bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
        {
            Destroy(bomb);
        }

        B3Blast.hasExploded = false;
        B3Cam.instance.anim.SetBool("Isfun", false);
        go.SetActive(false);
        won.SetActive(false);
        retryui.SetActive(true);
        pasueui.SetActive(true);
        StartCoroutine("WaitToDropBomb", 1);
    }

    /// <summary>
    /// Time is set back to 1 first because MM waits with scaled WaitForSeconds, which would never
    /// finish at timeScale 0 when called from the pause menu.
    /// </summary>
    public void mainmenu()
    {
        Time.timeScale = 1;
        StartCoroutine(MM(mainmenuScene));
    }
    /// <summary>
    /// Freezes time, shows pauseMenuB and hides pauseMenu and retryB. The three ShopManager panels
    /// are closed too, so they do not stay open over the menu.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenuB.SetActive(true);
        uiSfx.enabled = true;
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        go.SetActive(false);

        ShopManager.instance.bombShop.SetActive(false);
        ShopManager.instance.bombShopN.SetActive(false);
        ShopManager.instance.bombShopL.SetActive(false);
    }
    /// <summary>
    /// Going to the background pauses the round, unless the bomb has already blown or the tutorial
    /// is on screen.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool == true && !B3Blast.hasExploded)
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

    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);

    }
    /// <summary>
    /// Resuming goes through a countdown instead of restoring time at once.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenuB.SetActive(false);
    }

    /// <summary>
    /// Keeps time almost frozen for 3 seconds measured with realtimeSinceStartup, which ignores
    /// timeScale; each loop pass waits one frame. Meanwhile, Isunpause stops Escape from pausing
    /// again.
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
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        Isunpause = false;
    }

    /// <summary>
    /// Mute and unMute set the global AudioListener volume, which affects every source in the
    /// scene.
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
    /// Clears a static success flag on caseCheckGarage before leaving, because static values
    /// outlive the scene.
    /// </summary>
    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));

    }


    /// <summary>
    /// Shows the loading bar, waits 1 scaled second, starts loading sceneIndex asynchronously, then
    /// allows activation 4 seconds later; MM below does the same for the main menu.
    /// </summary>
    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(sceneIndex);
        yield return new WaitForSeconds(4f);

        operation.allowSceneActivation = true;
    }

    IEnumerator MM(int mainmenuScene)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
        yield return new WaitForSeconds(4f);

        operation.allowSceneActivation = true;
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        startfx.SetActive(false);
    }


}
