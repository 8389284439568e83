/*
 * Runs one bomb-puzzle level: it spawns the bomb the player picked, watches shared static flags
 * from other scripts on every physics step, and switches the pause, game-over, success and ad
 * panels to match. Explosion, success, red-zone and ad-reward state live in static fields on other
 * classes (Lvl24Blast, Lvl24Success, RedZone, MoPubDemoGUI, ShopManager), and FixedUpdate polls
 * them instead of receiving events. Each retry or revive button first stops pending drop and
 * game-over coroutines, destroys every object tagged "Bomb1", resets the level's props and flags,
 * and then starts WaitToDropBomb to spawn a fresh bomb. Timed pauses run on
 * Time.realtimeSinceStartup, so they keep counting while the time scale is near zero or zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Scene singleton for the level, reached through the static instance and wired to UI buttons
/// through its public methods.
/// </summary>
public class Lvl24Manager : MonoBehaviour
{
    bool Iscreated1;
    /// <summary>
    /// Makes the ad warning appear at most once per scene load, even though blastedTimes can stay
    /// at 5 across many physics steps.
    /// </summary>
    bool adWarningShown;
    /// <summary>
    /// Seconds of scaled time that WaitToDropBombAtSTART waits before the first bomb appears.
    /// </summary>
    public float bombStartDelay;
    public static bool Onebombsafe = false;
    public GameObject won;
	[Header("SFX")]
	public AudioSource HrespawnSFX;

    // Bombs --------------------------------------------------------
    [Header("Bombs")]
    public GameObject freeBomb;
    public GameObject freeBomb2;
    public GameObject blueBomb;
    public GameObject redBomb;
    public GameObject yellowBomb;
    public GameObject singleTNTbomb;
    public GameObject doubleTNTbomb;
    public GameObject watermelonBomb;
    public Transform bomb1Pos;
    /// <summary>
    /// Hold the most recently spawned bomb of each kind. Cleanup does not read these fields; it
    /// finds bombs by the "Bomb1" tag.
    /// </summary>
    GameObject freeBombClone, freeBomb2Clone, blueBombClone, redBombClone, yellowBombClone, singleTNTBombClone, doubleTNTBombClone, waterMelonbombClone;

    [Header("TIMER")]
    public int delay;
    /// <summary>
    /// Used in place of delay for the blue bomb. hintTimerpause adds 3 to it, and because it is
    /// never reset afterwards, the bonus carries into every later blue-bomb spawn in the scene.
    /// </summary>
    public int delayBlue;
    /// <summary>
    /// Base value that WaitToDropBomb gives delay on each respawn, so an earlier +3 applied
    /// directly to delay does not add up across retries.
    /// </summary>
    public int realTime;
	public int adwatchNtimer;
	public int DrealTime;

    // TIMER
    public static float countdown;

    //SINGLETON
    public static Lvl24Manager instance;

    public Image imgBlack, imgRed;

    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject pauseMenuB;
    public GameObject AdB;
    public GameObject retryB;
    public GameObject unmute;
    public GameObject uiBar;
    public Text rikaC;
    public GameObject singlewayHINT, doublewayHINT,exitHINT1, exitHINT2, Gover, Detect;

    public bool retryClicked = false;
    public int LeveltoLoad;

    public setoffHouse tophouse;
    public levelLastTrigger lt;

    [Header("ADS")]
    public GameObject adWarning;
    public GameObject hintMenu;
    public GameObject showBluePrintIMG, timerIncreasedPanel;
    public static bool bPrintClicked, timeIncreaseClicked;

    [Header("SFX")]
    public AudioSource rikaSFX;
    public AudioSource uiSfx;

    [Header("Lbar")]
    public GameObject loadingBar;
    public Slider slider;
    bool loadingDone;
    AsyncOperation operation;

    public GameObject timert;
    public GameObject chan;
    public int mainmenuScene;

    [Header("unpause")]
    public GameObject Ready;
    public GameObject touchDisabler;
    /// <summary>
    /// Set once a time-increase reward is granted; from then on every WaitToDropBomb adds 3 to
    /// delay.
    /// </summary>
    bool timeSucess;
    public MeshRenderer mesh;
    public Lvl24Success si;
    public Lvl24RatingManager rm;
    /// <summary>
    /// True during the 3-second resume countdown, so that Escape cannot reopen the pause menu
    /// halfway through it.
    /// </summary>
    bool Isunpause;
    void Awake()
    {
        instance = this;
        AudioListener.volume = 1f;
        // Started by name, so uiBar appears after 1.8 s of scaled time.
        StartCoroutine("WaitToShowUI");
       // Replaces the 1f set above with the saved master volume. If the key was never saved,
       // GetFloat returns its default of 0 and the listener stays silent.
       AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");

        // Clears the success flag and hides every rating panel before the first frame, because
        // these objects may have been left set on the scene's components.
        si.bomb1sucess = false;
        rm.awesomePanel.SetActive(false);
        rm.welldonePanel.SetActive(false);
        rm.nicePanel.SetActive(false);

    }
    private void Start()
    {
		// Resets the retry counter on every level load; the ad warning check in FixedUpdate needs
		// it to reach exactly 5.
		Ads_Punish.blastedTimes = 0;
        // Start only turns hints on. WaitToDropBomb later sets them both on and off, to match the
        // selection at each respawn.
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
			exitHINT1.SetActive(true);
			exitHINT2.SetActive(true);
        }
		// With the watermelon bomb the timer UI is hidden, and 5000 keeps the countdown comparison
		// far away from the alert range.
		if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
		{
			timert.SetActive(false);
			delay = 5000;
		}
        
        caseCheckGarage.Casebombsucess = false;
		// Loads the saved collectible count into the shared static so that the text shows it right
		// away.
		rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
		rikaC.text = " " + rotateCollectible.rikasCollected;
		StartCoroutine("WaitToDropBombAtSTART", 1);
    }

    void Update()
    {
        // Escape opens the pause menu only before an explosion and outside the resume countdown.
        if (Lvl24Blast.hasExploded == false)
        {
            if (Input.GetKeyDown(KeyCode.Escape) && Isunpause == false)
            {
                Pause();
            }
        }
	}

    /// <summary>
    /// Unity calls FixedUpdate only while Time.timeScale is above zero. Once the red-zone branch
    /// freezes time, none of these checks run again until something restores the scale.
    /// </summary>
    void FixedUpdate()
    {


        // Red alert for the last five units. For example, with delay 20, countdown 5 shows the red
        // image and countdown 20 shows the black one. The second check is an exact equality, so
        // black comes back only when countdown equals delay exactly, as after a reset.
        if (countdown <= 5)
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
        // DETECTOR
        if (RedZone.inRedZone)
        {
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;
            Detect.SetActive(true);
            hintMenu.SetActive(false);
            Time.timeScale = 0;
        }

        // Fires on each physics step while the bomb has exploded without success, so waitGO may be
        // started several times. StopCoroutine("waitGO") in the revive and retry methods stops
        // every copy at once.
        if (Lvl24Blast.hasExploded == true && Lvl24Success.instance.bomb1sucess == false)
        {
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            GetComponent<AudioSource>().enabled = true;
            StartCoroutine("waitGO", 1);
            hintMenu.SetActive(false);
        }
        // RIKA -----------------------------------------------------------------------
        if (rotateCollectible.rikaTouched == true)
        {
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");
        }

        // SUCCESS -----------------------------------------------------------------------
        if (Lvl24Success.instance.bomb1sucess == true)
        {
            won.SetActive(true);
            pauseMenu.SetActive(false);
            retryB.SetActive(false);
            AdB.SetActive(false);
            touchDisabler.SetActive(true);

        }

        // Success needs three things together: no explosion, the case not touched, and the garage
        // check passed. case_touch is then disabled so the case cannot be touched after winning.
        if (Lvl24Blast.hasExploded == false && case_touch.caseTouched == false && caseCheckGarage.Casebombsucess == true)
        {
            Lvl24Success.instance.bomb1sucess = true;
            case_touch.instance.enabled = false;
        }

        // Exact match on 5, because only the three Retry variants that count blasts increment the
        // counter. Players without the removeads flag see the warning, and hideAdWarning hides it
        // after 5 s.
        if (Ads_Punish.blastedTimes == 5 && PlayerPrefs.GetInt("removeads") != 1 && !adWarningShown)
        {
            adWarningShown = true;
            adWarning.SetActive(true);
            StartCoroutine("hideAdWarning");
        }

        // Reward handling: a watched rewarded ad together with whichever flag showBluePrint,
        // IncreaseTime or the shop set picks the reward. Each handler clears RAdWatched after its
        // short real-time wait.
        if( MoPubDemoGUI.instance.RAdWatched && bPrintClicked)
        {
            StartCoroutine(hintpause(1));
        }
		if (MoPubDemoGUI.instance.RAdWatched && timeIncreaseClicked)
		{
			StartCoroutine(hintTimerpause(1));
		}
        if (MoPubDemoGUI.instance.RAdWatched && ShopManager.instance.GranadaAdClicked )
        {
            StartCoroutine(Granadapause(1));
        }

    }

    /// <summary>
    /// Drops time to nearly zero, waits a tiny real-time interval, hides the hint and game-over
    /// panels, shows the blueprint image, and then hands off to hintpausewait for a full freeze.
    /// CloseBP undoes that freeze.
    /// </summary>
    IEnumerator hintpause(int p)
    {
        Time.timeScale = 0.00001f;

        // Measured in real time, because scaled waits would last almost forever at a time scale of
        // 0.00001.
        float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0;   }
        hintMenu.SetActive(false);
        Gover.SetActive(false);
        MoPubDemoGUI.instance.RAdWatched = false;
        
        showBluePrintIMG.SetActive(true);

        StartCoroutine(hintpausewait(1));

    }

	/// <summary>
	/// Shared ending for the reward coroutines: after a brief real-time wait it sets the time scale
	/// to exactly 0. Time stays frozen until a close or resume method sets it back to 1.
	/// </summary>
	IEnumerator hintpausewait(int p)
	{
		Time.timeScale = 0.00001f;

		float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
		while (Time.realtimeSinceStartup < pauseEndTime)
		{ yield return 0; } Time.timeScale = 0;
	}

	/// <summary>
	/// After 1 s of real time, grants the time bonus. delay and delayBlue both gain 3, and
	/// timeSucess makes each later WaitToDropBomb add 3 to delay again. For example, realTime 20
	/// gives delay 23 on every respawn. CloseTimerSucess clears timeIncreaseClicked.
	/// </summary>
	IEnumerator hintTimerpause(int p)
	{
		Time.timeScale = 0.00001f;

		float pauseEndTime = Time.realtimeSinceStartup + 1;
		while (Time.realtimeSinceStartup < pauseEndTime) { yield return 0; }
            timeSucess = true;
			timerIncreasedPanel.SetActive(true);
			MoPubDemoGUI.instance.RAdWatched = false;
			timeIncreaseClicked = true;
			hintMenu.SetActive(false);
			Gover.SetActive(false);
			delay = delay + 3;
			delayBlue = delayBlue+3;
            StartCoroutine(hintpausewait(1));
		
	}

    /// <summary>
    /// The grenade reward clears both ShopManager's flag and RAdWatched, so FixedUpdate does not
    /// start it again, and then freezes time through hintpausewait.
    /// </summary>
    IEnumerator Granadapause(int p)
    {
        Time.timeScale = 0.00001f;

        float pauseEndTime = Time.realtimeSinceStartup + 0.0001f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }
        MoPubDemoGUI.instance.RAdWatched = false;
        ShopManager.instance.GranadaAdClicked = false;
        StartCoroutine(hintpausewait(1));

    }

    /// <summary>
    /// Waits 1 s of scaled time after the explosion, then shows game over and blocks touches.
    /// </summary>
    IEnumerator waitGO()
	{
		yield return new WaitForSeconds(1f);
		touchDisabler.SetActive(true); 
		Gover.SetActive(true);
	}

    /// <summary>
    /// Revives after game over without destroying bombs or restarting timers beyond the new drop.
    /// closeBPGO and closeTimerSucessGO also call it after a reward is closed.
    /// </summary>
    public void startAfterGOver()
    {
		StopCoroutine("waitGO");
		Lvl24Blast.hasExploded = false;
        blastIce.hasExploded = false;
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
		Gover.SetActive(false);
		touchDisabler.SetActive(false);
        StartCoroutine("WaitToDropBomb",1);
        CamAnim.retryClicked = true;
    }

    /// <summary>
    /// Revive for the case variant: it also removes leftover "Bomb1" objects and enables case_touch
    /// again, which the success branch had disabled.
    /// </summary>
    public void startAfterGOverCase()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
        AdB.SetActive(true);
        case_touch.instance.enabled = true;

		Gover.SetActive(false);
		Lvl24Blast.hasExploded = false;
        blastIce.hasExploded = false;
		touchDisabler.SetActive(false);

		StartCoroutine("WaitToDropBomb",1);
        CamAnim.retryClicked = true;
    }

	/// <summary>
	/// The only reset here that restores Time.timeScale to 1 and clears RedZone.inRedZone. If the
	/// flag stayed set, the next physics step would freeze time again.
	/// </summary>
	public void RetryDetect()
	{
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		StopCoroutine("waitGO");
		Lvl24Blast.hasExploded = false;
		blastIce.hasExploded = false;
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);

		Gover.SetActive(false);
		touchDisabler.SetActive(false);
		Detect.SetActive(false);

		StartCoroutine("WaitToDropBomb", 1);
		CamAnim.retryClicked = true;
		Time.timeScale = 1;
		RedZone.inRedZone = false;
	}

	/// <summary>
	/// Revive for the double-garage layout: it also restores the top house object and the mesh
	/// renderer and hides the win panel.
	/// </summary>
	public void startAfterGOverDoubleGarage()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (var item in bAlive)
        {
            Destroy(item);
        }
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        won.SetActive(false);
        tophouse.topHouse.SetActive(true);
        mesh.enabled = true;
        case_touch.instance.enabled = true;
		Gover.SetActive(false);
		Lvl24Blast.hasExploded = false;
        blastIce.hasExploded = false;
		touchDisabler.SetActive(false);

		StartCoroutine("WaitToDropBomb",1);
        CamAnim.retryClicked = true;
    }

    /// <summary>
    /// Revive for the ice-bomb layout: it resets the chimney fire and light and the ice bomb's
    /// movement flag, and it shows pauseMenuB rather than pauseMenu.
    /// </summary>
    public void startAfterGOverICEBOMB()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (var item in bAlive)
        {
            Destroy(item);
        }
        pauseMenuB.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        fireChimney.instance.chimneyON = false;
        fireChimney.instance.enabled = true;
        bomb1Ice.instance.isMoving = false;
        fireChimney.instance.fire.SetActive(false);
        fireChimney.instance.fLight.SetActive(true);
		Gover.SetActive(false);
		Lvl24Blast.hasExploded = false;
        blastIce.hasExploded = false;
		touchDisabler.SetActive(false);
        StartCoroutine("WaitToDropBomb", 1);
        CamAnim.retryClicked = true;
    }

    /// <summary>
    /// Revive for the last-level layout: it reactivates chan and the top house, zeroes
    /// lvl14BCount.bCount and sets the camera animator's "cam" bool back to false.
    /// </summary>
    public void startAfterGOverLvlLast()
    {
        StopCoroutine("WaitToDropBomb");
        StopCoroutine("waitGO");
        chan.SetActive(true);
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (var item in bAlive)
        {
            Destroy(item);
        }
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        lvl14BCount.bCount = 0;
        lt.topHouse.SetActive(true);
        lt.anim.SetBool("cam", false);
		Gover.SetActive(false);
		Lvl24Blast.hasExploded = false;
		touchDisabler.SetActive(false);

		StartCoroutine("WaitToDropBomb", 1);
        CamAnim.retryClicked = true;
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        Lvl24Success.instance.bomb1sucess = true;
    }

    /// <summary>
    /// Clears the touch flag first, then switches the pickup sound off after 1 s.
    /// </summary>
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        rikaSFX.enabled = false;
    }


    /// <summary>
    /// First spawn after bombStartDelay. The if-else chain spawns exactly one bomb and checks the
    /// keys in this order: blue, red, yellow, freeBomb2, single TNT, double TNT, watermelon.
    /// freeBomb is the fallback when none of them is 1. Blue also switches delay to delayBlue.
    /// </summary>
    IEnumerator WaitToDropBombAtSTART()
	{
		Lvl24Blast.hasExploded = false;
		if (Iscreated1 == false)
		{
			yield return new WaitForSeconds(bombStartDelay);
			bombStartFx.SetActive(true);
			HrespawnSFX.enabled = false;
			Iscreated1 = false;
			// DROP BOMBS HERE IN RESPAWN////////////////////////////////////////////////////////////////////////////////
			if (PlayerPrefs.GetInt("blueBombselected") == 1)
			{
				blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
				delay = delayBlue;
			}
			else
				if (PlayerPrefs.GetInt("redBombselected") == 1)
				{
					redBombClone = Instantiate(redBomb, bomb1Pos.position, bomb1Pos.rotation);
				}
				else
					if (PlayerPrefs.GetInt("yellowBombselected") == 1)
					{
						yellowBombClone = Instantiate(yellowBomb, bomb1Pos.position, bomb1Pos.rotation);
					}
					else
						if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
						{
							freeBomb2Clone = Instantiate(freeBomb2, bomb1Pos.position, bomb1Pos.rotation);
						}
						else
							if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
							{
								singleTNTBombClone = Instantiate(singleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
							}
							else
								if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
								{
									doubleTNTBombClone = Instantiate(doubleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
								}
								else
									if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
									{
										waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
									}
									else
									{
										freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
									}
		}
	}

	/// <summary>
	/// Respawn after any retry or revive. It first matches the hint objects and timer to the
	/// current selection, then computes delay in this order: 5000 or realTime, plus 3 if a time
	/// reward was granted, then replaced by delayBlue for the blue bomb. The spawn chain uses the
	/// same priority as WaitToDropBombAtSTART.
	/// </summary>
	IEnumerator WaitToDropBomb()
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
			exitHINT1.SetActive(true);
			exitHINT2.SetActive(true);
        }
        else
        {
            exitHINT1.SetActive(false);
            exitHINT2.SetActive(false);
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
			delay = delay + 3;
		}
		if (PlayerPrefs.GetInt("blueBombselected") == 1)
		{
			delay = delayBlue;
		}

		if (PlayerPrefs.GetInt("yellowBombselected") != 1)
		{
			rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;
		}
		// Writes pending PlayerPrefs changes to disk at every respawn.
		PlayerPrefs.Save();
		Lvl24Blast.hasExploded = false;
        // Started by name; it hides bombStartFx 1 s after the spawn below shows it.
        StartCoroutine("offBsfx");
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(0f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            // DROP BOMBS HERE IN RESPAWN////////////////////////////////////////////////////////////////////////////////
            if (PlayerPrefs.GetInt("blueBombselected") == 1)
            {
                blueBombClone = Instantiate(blueBomb, bomb1Pos.position, bomb1Pos.rotation);
                delay = delayBlue;
            }
            else
                if (PlayerPrefs.GetInt("redBombselected") == 1)
            {
                redBombClone = Instantiate(redBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
                    if (PlayerPrefs.GetInt("yellowBombselected") == 1)
            {
                yellowBombClone = Instantiate(yellowBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
                        if (PlayerPrefs.GetInt("freeBomb2selected") == 1)
            {
                freeBomb2Clone = Instantiate(freeBomb2, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
                            if (PlayerPrefs.GetInt("singleTNTBombselected") == 1)
            {
                singleTNTBombClone = Instantiate(singleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
                                if (PlayerPrefs.GetInt("doubleTNTBombselected") == 1)
            {
                doubleTNTBombClone = Instantiate(doubleTNTbomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
                                    if (PlayerPrefs.GetInt("WatermelonBombselected") == 1)
            {
                waterMelonbombClone = Instantiate(watermelonBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
            else
            {
                freeBombClone = Instantiate(freeBomb, bomb1Pos.position, bomb1Pos.rotation);
            }
        }
    }

    IEnumerator WaitToShowUI()
    {
        yield return new WaitForSeconds(1.8f);
        uiBar.SetActive(true);
    }

    IEnumerator hideAdWarning()
    {
        yield return new WaitForSeconds(5f);
        adWarning.SetActive(false);
    }

    /// <summary>
    /// Freezes time at exactly 0, swaps the in-game buttons for pauseMenuB and closes all three
    /// shop panels. Unpause is the matching resume.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenuB.SetActive(true);
        uiSfx.enabled = true;
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        AdB.SetActive(false);
        touchDisabler.SetActive(true);
        hintMenu.SetActive(false);
        Gover.SetActive(false);
        ShopManager.instance.bombShop.SetActive(false);
        ShopManager.instance.bombShopN.SetActive(false);
        ShopManager.instance.bombShopL.SetActive(false);
    }

    private void OnApplicationPause(bool _bool)
    {
        // Opens the pause menu when the app goes to the background, but only if nothing has
        // exploded and no reward flag is set, so leaving for an ad does not stack the pause menu
        // on top of the reward flow.
        if (_bool && Lvl24Blast.hasExploded == false && timeIncreaseClicked==false&&bPrintClicked==false&&ShopManager.instance.GranadaAdClicked==false)
        {
            print("paused");
            Pause();
        }
        else { print("resumed"); }
    }

    /// <summary>
    /// Shows the Ready overlay and resumes through the 3-second Pause(int) countdown below.
    /// </summary>
    public void Unpause()
    {
        Ready.SetActive(true);
        StartCoroutine(Pause(3));
        pauseMenuB.SetActive(false);
    }

    /// <summary>
    /// Holds the game at nearly zero time scale for 3 s of real time, then sets the scale to 1 and
    /// brings back the in-game buttons. Isunpause keeps Escape from calling Pause during the
    /// countdown.
    /// </summary>
    IEnumerator Pause(int p)
    {
        Isunpause = true;
        Time.timeScale = 0.00001f;
        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }
        Time.timeScale = 1;
        Ready.SetActive(false);
        uiSfx.enabled = false;
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        touchDisabler.SetActive(false);

        Isunpause = false;
    }

    public void Mute()
    {
        AudioListener.volume = 0;
        unmute.SetActive(true);
    }
    public void unMute()
    {
        AudioListener.volume = 1f;
        unmute.SetActive(false);
    }

    /// <summary>
    /// Player-chosen retry. Unlike the WIN variants, it adds 1 to blastedTimes, which feeds the ad
    /// warning at 5. It also resets both fans, the rating panels and the case check before
    /// respawning.
    /// </summary>
    public void Retry()
    {
        
        StopCoroutine("WaitToDropBomb");
        Ads_Punish.blastedTimes += 1;
        GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
        foreach (var item in bAlive)
        {
            Destroy(item);
        }
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        fan12.forcep = false;
        fan13.forcep = false;
        Lvl24RatingManager.instance.welldonePanel.SetActive(false);
        Lvl24RatingManager.instance.awesomePanel.SetActive(false);
        Lvl24RatingManager.instance.nicePanel.SetActive(false);
        caseCheckGarage.Casebombsucess = false;
        retryClicked = true;
        won.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb",1);
        CamAnim.retryClicked = true;
    }

	/// <summary>
	/// Retry from the win screen: it does not count toward blastedTimes and also releases
	/// touchDisabler, which the success branch had activated.
	/// </summary>
	public void WINRetry()
	{
		StopCoroutine("WaitToDropBomb");
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);
		fan12.forcep = false;
		fan13.forcep = false;
		Lvl24RatingManager.instance.welldonePanel.SetActive(false);
		Lvl24RatingManager.instance.awesomePanel.SetActive(false);
		Lvl24RatingManager.instance.nicePanel.SetActive(false);
		caseCheckGarage.Casebombsucess = false;
		retryClicked = true;
		won.SetActive(false);
        touchDisabler.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb", 1);
		CamAnim.retryClicked = true;
	}

	/// <summary>
	/// Retry for the case layout: it counts toward blastedTimes and enables case_touch again.
	/// </summary>
	public void RetryCase()
    {
       
        StopCoroutine("WaitToDropBomb");
        Ads_Punish.blastedTimes += 1;
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
        {
            Destroy(item);
        }
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        case_touch.instance.enabled = true;
        Lvl24RatingManager.instance.welldonePanel.SetActive(false);
        Lvl24RatingManager.instance.awesomePanel.SetActive(false);
        Lvl24RatingManager.instance.nicePanel.SetActive(false);
        caseCheckGarage.Casebombsucess = false;
        retryClicked = true;
        won.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;

		StartCoroutine("WaitToDropBomb",1);
        CamAnim.retryClicked = true;
    }

	/// <summary>
	/// Win-screen retry for the case layout, with no blast count and with touches released.
	/// </summary>
	public void WINRetryCase()
	{
		StopCoroutine("WaitToDropBomb");
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);
		case_touch.instance.enabled = true;
		Lvl24RatingManager.instance.welldonePanel.SetActive(false);
		Lvl24RatingManager.instance.awesomePanel.SetActive(false);
		Lvl24RatingManager.instance.nicePanel.SetActive(false);
		caseCheckGarage.Casebombsucess = false;
		retryClicked = true;
        won.SetActive(false);
        touchDisabler.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb", 1);
		CamAnim.retryClicked = true;
	}

    /// <summary>
    /// Retry for the double-house layout: it counts toward blastedTimes and restores the top house
    /// and the mesh.
    /// </summary>
    public void RetryDoubleHouse()
    {

        StopCoroutine("WaitToDropBomb");
        Ads_Punish.blastedTimes += 1;
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
        {
            Destroy(item);
        }
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        case_touch.instance.enabled = true;
        tophouse.topHouse.SetActive(true);
        mesh.enabled = true;
		Lvl24RatingManager.instance.welldonePanel.SetActive(false);
		Lvl24RatingManager.instance.awesomePanel.SetActive(false);
		Lvl24RatingManager.instance.nicePanel.SetActive(false);
		caseCheckGarage.Casebombsucess = false;
        retryClicked = true;
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb", 1);
    }

	/// <summary>
	/// Win-screen retry for the double-house layout, with no blast count and with touches released.
	/// </summary>
	public void WINRetryDoubleHouse()
	{
		StopCoroutine("WaitToDropBomb");
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);
		case_touch.instance.enabled = true;
		tophouse.topHouse.SetActive(true);
		mesh.enabled = true;
		Lvl24RatingManager.instance.welldonePanel.SetActive(false);
		Lvl24RatingManager.instance.awesomePanel.SetActive(false);
		Lvl24RatingManager.instance.nicePanel.SetActive(false);
		caseCheckGarage.Casebombsucess = false;
		won.SetActive(false);
        retryClicked = true;
        touchDisabler.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb", 1);
	}

	/// <summary>
	/// Retry for the last-level layout: it counts toward blastedTimes, reactivates chan, zeroes
	/// bCount and resets the camera animator.
	/// </summary>
	public void RetryLvlLast()
    {
        StopCoroutine("WaitToDropBomb");
        Ads_Punish.blastedTimes += 1;
        chan.SetActive(true);
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        lvl14BCount.bCount = 0;
        lt.topHouse.SetActive(true);
        lt.anim.SetBool("cam", false);
		Lvl24RatingManager.instance.welldonePanel.SetActive(false);
		Lvl24RatingManager.instance.awesomePanel.SetActive(false);
		Lvl24RatingManager.instance.nicePanel.SetActive(false);
		retryClicked = true;
		won.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb", 1);
        CamAnim.retryClicked = true;
    }

	/// <summary>
	/// Win-screen retry for the last-level layout, with no blast count and with touches released.
	/// </summary>
	public void WINRetryLvlLast()
	{
		StopCoroutine("WaitToDropBomb");
		chan.SetActive(true);
		GameObject[] bAlive = GameObject.FindGameObjectsWithTag("Bomb1");
		foreach (var item in bAlive)
		{
			Destroy(item);
		}
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);
		lvl14BCount.bCount = 0;
		lt.topHouse.SetActive(true);
		lt.anim.SetBool("cam", false);
		Lvl24RatingManager.instance.welldonePanel.SetActive(false);
		Lvl24RatingManager.instance.awesomePanel.SetActive(false);
		Lvl24RatingManager.instance.nicePanel.SetActive(false);
		retryClicked = true;
		won.SetActive(false);
        touchDisabler.SetActive(false);
		Lvl24Success.instance.bomb1sucess = false;
		StartCoroutine("WaitToDropBomb", 1);
	}

	public void Mainmenu()
	{
        // All three branches do the same thing: set the time scale back to 1 and load
        // mainmenuScene through MM. If time stayed frozen after a pause, scaled waits would never
        // finish.
        if (PlayerPrefs.GetInt("removeads") != 1)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Time.timeScale = 1f;
                StartCoroutine(MM(mainmenuScene));
            }
            else
            {
                Time.timeScale = 1f;
                StartCoroutine(MM(mainmenuScene));
            }
        }
        else
        {
            Time.timeScale = 1f;
            StartCoroutine(MM(mainmenuScene));
        }
    }
    public void NextLevel()
    {
        // These success flags are static and survive scene loads, so they are cleared before the
        // next level loads.
        caseCheckGarage.Casebombsucess = false;
        caseCheck.Casebombsucess = false;
        caseChecklvl11.Casebombsucess = false;
        StartCoroutine(loadLvl(LeveltoLoad));
	}
    public void NextLevel4()
    {
        if (PlayerPrefs.GetInt("removeads") != 1)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                caseCheckGarage.Casebombsucess = false;
                caseCheck.Casebombsucess = false;
                caseChecklvl11.Casebombsucess = false;
                StartCoroutine(loadLvl(LeveltoLoad));
            }
            else
            {
                caseCheckGarage.Casebombsucess = false;
                caseCheck.Casebombsucess = false;
                caseChecklvl11.Casebombsucess = false;
                StartCoroutine(loadLvl(LeveltoLoad));
            }
        }
        else
        {
            caseCheckGarage.Casebombsucess = false;
            caseCheck.Casebombsucess = false;
            caseChecklvl11.Casebombsucess = false;
            StartCoroutine(loadLvl(LeveltoLoad));
        }
    }

    /// <summary>
    /// Shows the loading bar, waits 5 s of scaled time, then loads the scene. LoadSceneAsync
    /// reports progress only up to 0.9 before activation, so dividing by 0.9 fills the slider
    /// completely. For example, a progress of 0.45 shows as 0.5.
    /// </summary>
    IEnumerator loadLvl(int LeveltoLoad)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(5f);
        operation = SceneManager.LoadSceneAsync(LeveltoLoad);
        while (!operation.isDone)
        {
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            loadingDone = true;
            yield return null;
        }
    }

	/// <summary>
	/// Same loading loop as loadLvl, but without the 5-second delay, for the main menu scene.
	/// </summary>
	IEnumerator MM(int mainmenuScene)
	{
		loadingBar.SetActive(true);
		yield return new WaitForSeconds(0f);
        operation = SceneManager.LoadSceneAsync(mainmenuScene);
		while (!operation.isDone)
        {
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            loadingDone = true;
            yield return null;

		}
	}

    /// <summary>
    /// Opens the hint menu and freezes time at 0. CloseHintMenu restores the buttons and sets the
    /// scale back to 1.
    /// </summary>
    public void showHINTMenu()
    {
        uiSfx.enabled = true;
        hintMenu.SetActive(true);
        pauseMenu.SetActive(false);
        retryB.SetActive(false);
        AdB.SetActive(false);
        Time.timeScale = 0;
        touchDisabler.SetActive(true);
    }

    public void CloseHintMenu()
    {
        uiSfx.enabled = false;
        hintMenu.SetActive(false);
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
        Time.timeScale = 1;
        touchDisabler.SetActive(false);
    }

    /// <summary>
    /// Only records which reward was chosen, and clears the other choice. The reward itself is
    /// applied in FixedUpdate once MoPubDemoGUI reports a watched ad.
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
    /// Closing the blueprint either revives after game over through closeBPGO or just resumes play
    /// through closeBP. Both wait 3 s of real time with the Ready overlay shown.
    /// </summary>
    public void CloseBP()
    {
        if (Lvl24Blast.hasExploded)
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
        { yield return 0; }
        Time.timeScale = 1;
        Ready.SetActive(false);
        bPrintClicked = false;
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
    }

    IEnumerator closeBPGO(int p)
    {
        Time.timeScale = 0.00001f;

        float pauseEndTime = Time.realtimeSinceStartup + 3f;
        while (Time.realtimeSinceStartup < pauseEndTime)
        { yield return 0; }
        Time.timeScale = 1;
        Ready.SetActive(false);
        bPrintClicked = false;
        // Revives with startAfterGOver before showing the buttons again, so the game-over state is
        // cleared as play resumes.
        startAfterGOver();
        pauseMenu.SetActive(true);
        retryB.SetActive(true);
        AdB.SetActive(true);
    }

	//---------------------------TIMER SUCCESS------------------//

	public void CloseTimerSucess()
	{
		// Same split as CloseBP, applied to the time-bonus panel: after an explosion the game
		// revives, otherwise it resumes, in both cases after a 3-second real-time countdown.
		if (Lvl24Blast.hasExploded)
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
		{ yield return 0; }
		Time.timeScale = 1;
		Ready.SetActive(false);
		timeIncreaseClicked = false;
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);
	}

	IEnumerator closeTimerSucessGO(int p)
	{
		Time.timeScale = 0.00001f;

		float pauseEndTime = Time.realtimeSinceStartup + 3f;
		while (Time.realtimeSinceStartup < pauseEndTime)
		{ yield return 0; }
		Time.timeScale = 1;
		Ready.SetActive(false);
		timeIncreaseClicked = false;
		// Revives after the countdown. The next WaitToDropBomb includes the +3 bonus because
		// timeSucess is already set.
		startAfterGOver();
		pauseMenu.SetActive(true);
		retryB.SetActive(true);
		AdB.SetActive(true);
	}

	/// <summary>
	/// Hides the spawn effect 1 s of scaled time after WaitToDropBomb starts it.
	/// </summary>
	IEnumerator offBsfx()
    {
        yield return new WaitForSeconds(1f);
        bombStartFx.SetActive(false);
    }


}
