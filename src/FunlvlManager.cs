/*
 * Runs a single-bomb level. After a one-second delay it spawns the bomb at a set point, then
 * watches static flags set by other components to decide whether the attempt is won or lost.
 * Update polls sucessIndicator's bomb1sucess and blastFun.hasExploded every frame, and the
 * winSent/failSent latches make each result show its panel and send its analytics event once per
 * attempt. restartGO and WinrestartGO stop pending coroutines, destroy the spawned bombs, reset
 * the flags and start the drop again. Pause and the resume countdown switch Time.timeScale and the
 * menu objects, and two coroutines load the next or menu scene behind a loading bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

public class FunlvlManager : MonoBehaviour {

	public GameObject BombSpot;
	bool Iscreated1 = false;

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
    bool loadingDone = false;
    AsyncOperation operation;
    public int LeveltoLoad;
   

    public GameObject retryui;
    public GameObject pasueui;


    [Header("Bombs")]
    public GameObject bomb1;
	public Transform bomb1Pos;
    GameObject bomb1Clone;

    
    public GameObject go;

    public int mainmenuScene = 1;

   
    public GameObject startfx;
    public GameObject Ready;

    [Header("TIMER")]
    public int delay;
    /// <summary>
    /// Static, so other scripts can read or change it without a reference. Start seeds it from
    /// delay, and Update reads it each frame to pick the timer's black or red look.
    /// </summary>
    public static float countdown = 0;


    public static FunlvlManager instance;

    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

   public sucessIndicator si;

    /// <summary>
    /// True while the three-second resume coroutine runs; Update checks it so Escape cannot pause
    /// again during that countdown.
    /// </summary>
    bool Isunpause = false;
    /// <summary>
    /// Latches for the win and fail branches in Update. The conditions stay true frame after frame,
    /// so without these the panels and analytics events would fire every frame. Both restart
    /// methods set them back to false.
    /// </summary>
    bool winSent = false;
    bool failSent = false;

    /// <summary>
    /// Level name sent with each GameAnalytics progression event: Start, Complete and Fail.
    /// </summary>
    [SerializeField]
    string Level_Name;


    /// <summary>
    /// Runs before Start. It registers the singleton and clears the bomb success flag so that
    /// Update's win check starts false. If the "+5SecActive" pref is 1, delay grows by five, e.g.
    /// 30 becomes 35, and Start then copies that into countdown.
    /// </summary>
    void Awake () {
        musicM_5.found = false;



        musicM_6.found = false;

        AudioListener.volume = 1f;
        instance = this;

        si.bomb1sucess = false;
      

	
	
    		if(PlayerPrefs.GetInt("+5SecActive") == 1)
				{
					delay = delay + 5;
				}
				
				

    }

	
	
	// Use this for initialization
	void Start () {
		
		// hasExploded is static and keeps its value across scenes, so it is cleared here before
		// Update's loss check can read it.
		blastFun.hasExploded = false;
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
		StartCoroutine("WaitToDropBomb", 1);

        countdown = delay;

        // Replaces the full volume set in Awake with the saved master volume; GetFloat returns 0
        // when the key was never saved.
        AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, Level_Name);
    }
	
	// Update is called once per frame
	void Update () {

        // At five seconds or less the timer turns red and the animator's "alert" bool is set.
        if (countdown <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }

        // Exact float equality holds only while countdown still equals its starting value, such as
        // right after Start; then the black look comes back.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }

        if (sucessIndicator.instance.bomb1sucess && !winSent)
        {
            winSent = true;
            BombSpot.SetActive(false);
            
            retryui.SetActive(false);
            pasueui.SetActive(false);
            StartCoroutine("WIN_delay", 1);

            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, Level_Name);
        }

        // Loss requires no success flag, so if the bomb explodes in the same frame the success
        // flag is set, the win branch above takes it.
        if (blastFun.hasExploded && !(sucessIndicator.instance.bomb1sucess) && !failSent)
        {
            failSent = true;
            
                 blastSfx.enabled = true;
            go.SetActive(true);
            
            retryui.SetActive(false);
            pasueui.SetActive(false);
            // Stops a drop that is still waiting, so a blast in the first second does not spawn a
            // bomb after the loss.
            StopCoroutine("WaitToDropBomb");
            StartCoroutine("waitGO", 1);
            BombSpot.SetActive(false);

            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Fail, Level_Name);
        }


        // Escape pauses only while the bomb is intact and no resume countdown is running.
        if (blastFun.hasExploded == false)
        {
            if (Input.GetKeyDown(KeyCode.Escape) && !Isunpause)
            {
                Pause();
            }
        }
  
    }


    /// bomg2
    public void Bomb2()
    {
        StartCoroutine("WaitToDropBomb2", 1);
    }


    IEnumerator WIN_delay()
    {
        yield return new WaitForSeconds(0.5f);
        won.SetActive(true);
    }


    IEnumerator waitGO()
    {
        yield return new WaitForSeconds(1f);
        go.SetActive(true);
    }

	/// <summary>
	/// After one second it shows the start effect (wait hides it a second later), silences the
	/// blast sound and spawns a bomb clone at bomb1Pos. The clone carries the "Bomb1" tag that the
	/// restart methods search for.
	/// </summary>
	IEnumerator WaitToDropBomb(){
		
		yield return new WaitForSeconds (1f);
		startfx.SetActive (true);
		StartCoroutine ("wait");
        blastSfx.enabled = false;
		Iscreated1 = false;
            bomb1Clone = Instantiate (bomb1, bomb1Pos.position, bomb1Pos.rotation);
        BombSpot.SetActive(true);
        
    }



 
/// <summary>
/// Retry after a loss. It stops the drop and game-over coroutines first, so nothing left over from
/// the last attempt fires after the reset, then counts the blast in Ads_Punish.blastedTimes. It
/// destroys every object tagged "Bomb1", resets the camera's "Isfun" bool, restores the HUD and
/// drops a new bomb.
/// </summary>
public void restartGO()
{

        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");

        Ads_Punish.blastedTimes++;
        sucessIndicator.instance.bomb1sucess = false;
        winSent = false;
        failSent = false;

        foreach (var bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            {
                Destroy(bomb);
            }

       

        blastFun.hasExploded = false;
        camPointfun.instance.anim.SetBool("Isfun", false);
        go.SetActive(false);
		won.SetActive(false);
        retryui.SetActive(true);
        pasueui.SetActive(true);
        
        StartCoroutine("WaitToDropBomb", 1);
        
}

/// <summary>
/// Retry after a win. It follows restartGO but also stops WIN_delay, so the won panel cannot
/// reappear, and it leaves blastedTimes unchanged.
/// </summary>
public void WinrestartGO()
{
		StopCoroutine("WaitToDropBomb");
        StopCoroutine("WIN_delay");
        StopCoroutine("waitGO");
            sucessIndicator.instance.bomb1sucess = false;
            winSent = false;
            failSent = false;
            foreach (var bomb in GameObject.FindGameObjectsWithTag("Bomb1"))
            {
                Destroy(bomb);
            }
		
		
        blastFun.hasExploded = false;
        camPointfun.instance.anim.SetBool("Isfun", false);
        go.SetActive(false);
        won.SetActive(false);
        retryui.SetActive(true);
        pasueui.SetActive(true);

        StartCoroutine("WaitToDropBomb", 1);
		
}




    /// <summary>
    /// Time scale is restored first because MM waits with WaitForSeconds, which uses scaled time
    /// and would never finish at 0.
    /// </summary>
    public void mainmenu()
    {
        Time.timeScale = 1f;

     
        StartCoroutine(MM(mainmenuScene));
    }

    /// <summary>
    /// Freezes game time and shows pauseMenuB, while hiding pauseMenu, retryB, the game-over panel
    /// and the three shop panels.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0f;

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
    /// Unity passes true when the app goes to the background; the game pauses then only if the bomb
    /// is intact and no tutorial is showing.
    /// </summary>
    void OnApplicationPause(bool _bool)
    {
        if (_bool == true && blastFun.hasExploded == false)
        {
            if(TutorialShow.OnTutorialShowing == false)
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
    /// Shows the Ready object and hides the pause panel. Game time stays almost frozen until the
    /// coroutine below ends.
    /// </summary>
    public void Unpause()
    {
        
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenuB.SetActive(false);
    }

    /// <summary>
    /// Waits three seconds of real time, measured with realtimeSinceStartup because scaled time
    /// barely moves at this time scale. It then restores normal speed and the buttons and clears
    /// Isunpause. The parameter p is not read.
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

    public void NextLevel()
    {
        caseCheckGarage.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));

    }

    /// <summary>
    /// Shows the loading bar and waits one scaled second. It then starts the async load and sets
    /// allowSceneActivation six seconds later.
    /// </summary>
    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(1f);

        operation = SceneManager.LoadSceneAsync(sceneIndex);


        yield return new WaitForSeconds(6f);
        operation.allowSceneActivation = true;
    }



    /// <summary>
    /// Same sequence as loadLvl for the menu scene, with a four-second wait before setting
    /// allowSceneActivation.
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
    /// Hides the start effect one second after WaitToDropBomb shows it.
    /// </summary>
    IEnumerator wait(){

		yield return new WaitForSeconds (1f);
		startfx.SetActive (false);

	}

}
