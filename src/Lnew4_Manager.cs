/*
 * Runs one level of a bomb-placing game. On load it applies saved volume, power-ups and the bomb
 * chosen in PlayerPrefs, then spawns that bomb at bomb1Pos after a short delay. FixedUpdate polls
 * shared static state from other scripts: Lnew4_Blast.hasExploded signals failure and
 * bombsSafeCount reaching 1 signals success. One-shot latches make each outcome hide the gameplay
 * buttons and schedule its panel only once. The public button handlers restart the level by
 * destroying every object tagged Bomb1, resetting counters and running WaitToDropBombGO, or they
 * pause, show hints, extend the timer and load scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


using UnityEngine.UI;
using GameAnalyticsSDK;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;


   public class Lnew4_Manager : MonoBehaviour {

	public BombSpot_follow Bombfollow;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads until
	/// something writes it.
	/// </summary>
	public static bool Onebombsafe = false;
	bool Iscreated1;
	public GameObject waveFX;
	public GameObject won;
	public GameObject BombSpot;

		[Header ("SFX")]
		public AudioSource HrespawnSFX;
		[Header ("Bombs")]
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

	private	GameObject freeBombClone;
	private GameObject freeBomb2Clone;
	private GameObject blueBombClone;
	private GameObject redBombClone;
			   GameObject yellowBombClone;
			   GameObject singleTNTBombClone;
	private    GameObject doubleTNTBombClone;
	private	   GameObject waterMelonbombClone;
				GameObject BondamBombClone;

		[Header ("TIMER")]
		public int delay;
		public int delayBlue;
		public int delayPUCHAKAYA;
		public int realTime;
		public int DrealTime;
		public int adwatchNtimer;
		/// <summary>
		/// Shared countdown value, read here to drive the red alert. Because it is static, other
		/// scripts can read and change it without a reference to this component.
		/// </summary>
		public static float countdown = 0;
		/// <summary>
		/// Set in Awake, so other scripts reach the active level manager through
		/// Lnew4_Manager.instance. A later Awake replaces it.
		/// </summary>
		public static Lnew4_Manager instance;
		public Image imgBlack, imgRed;
		public Animator anim;
		[Header ("BombStartFx")]
		public GameObject bombStartFx;
		[Header("UI")]
		public GameObject pauseMenu;
		public GameObject unmute;
		public GameObject GOver;
		public GameObject Detected;
		public bool bombOneSafe;
		public GameObject uiBar;
		public Text rikaC;
		public GameObject singlewayHINT;
		public GameObject doublewayHINT;
		public GameObject exitHINT;
		
		public bool win1;
		/// <summary>
		/// Reaching exactly 1 makes FixedUpdate treat the level as won. The restart handlers set it
		/// back to 0.
		/// </summary>
		public int bombsSafeCount =0;
		public Button TimerButton1;
		public Button TimerButton2;
		public Text TimerTxT1;
		public Text TimerTxT2;

		//pause
		public GameObject pauseMenuB;
		public GameObject AdB;
		public GameObject retryB;
		public GameObject ThirdEye;
		public GameObject Rikas_set;
		/// <summary>
		/// Build index of the scene that NextLevel loads.
		/// </summary>
		public int LeveltoLoad;
		public GameObject hintMenu;
		public GameObject showBluePrintIMG;
		public GameObject timerIncreasedPanel;
		public static bool bPrintClicked;
		public static bool timeIncreaseClicked;
		[Header ("SFX")]
		public AudioSource rikaSFX;
		public AudioSource uiSfx;
		[Header("Lbar")]
		public GameObject loadingBar;
		public Slider slider;
		bool loadingDone;
		AsyncOperation operation;
		/// <summary>
		/// Build index of the scene that Mainmenu loads.
		/// </summary>
		public int mainmenuScene;
		public GameObject Ready;
		public GameObject touchDisabler;
		bool timeSucess;
		/// <summary>
		/// Latch that lets the failure branch in FixedUpdate run once per explosion. It is cleared
		/// whenever hasExploded is false.
		/// </summary>
		bool failHandled;
		/// <summary>
		/// Latch that lets the win branch in FixedUpdate run once per success. It is cleared
		/// whenever bombsSafeCount is not 1.
		/// </summary>
		bool winHandled;
		public Lnew4_RatingManager rm;

		/// <summary>
		/// True during the three-second resume countdown, so Escape cannot reopen the pause menu
		/// while play is resuming.
		/// </summary>
		bool Isunpause;
		/// <summary>
		/// Mirrors the saved BONDAMbombselected flag, so other code can test it without reading
		/// PlayerPrefs.
		/// </summary>
		public static bool BB;
		public GameObject Timer;
		[SerializeField] string Level_Name;


		public void showRewarded()
		{
		}







		void Awake(){

		instance = this;
		
		// Volume is set to 1 first and then replaced by the saved masterVolume. A missing key
		// reads as 0.
		AudioListener.volume = 1;
		StartCoroutine("WaitToShowUI");

		// prevents sound distortion while restarting,quitting
		AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
		
		
		
		
		// start+5seconds power-up
		if(PlayerPrefs.GetInt("+5SecActive") == 1){
			// The +5 power-up lengthens every timer base. For example, delay 20 becomes 25, and
			// later resets through realTime or delayBlue keep the bonus.
			delay = delay + 5;
			delayBlue = delayBlue + 5;
			delayPUCHAKAYA = delayPUCHAKAYA + 5;
			realTime = realTime + 5;
			DrealTime = DrealTime + 5;
		}

		// Clears the win counter and hides the rating panels, so a new level never opens in a won
		// state.
		bombsSafeCount =0;
		rm.awesomePanel.SetActive(false);
		rm.welldonePanel.SetActive(false);
		rm.nicePanel.SetActive(false);
		
	}

	void Start(){
		// Resets the per-level blast counter that RetryCase increments.
		Ads_Punish.blastedTimes = 0;
		
		if(PlayerPrefs.GetInt("singleTNTBombselected") == 1){

		 	singlewayHINT.SetActive(true);
		}
		

		if(PlayerPrefs.GetInt("doubleTNTBombselected") == 1){

		 	doublewayHINT.SetActive(true);
		}


	   if(PlayerPrefs.GetInt("redBombselected") == 1){

		 	exitHINT.SetActive(true);
			
		}

		if(PlayerPrefs.GetInt("WatermelonBombselected") == 1){

			 	// The watermelon bomb uses its own timer length in place of the default delay.
			 	delay = delayPUCHAKAYA;
			
		}

		if(PlayerPrefs.GetInt("BONDAMbombselected") == 1){
			BB = true;
		}
		if(PlayerPrefs.GetInt("BONDAMbombselected") != 1){
			BB = false;
		}


// Loads the saved collectible count into the shared static, then shows it with a leading space.
rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
rikaC.text =" "+rotateCollectible.rikasCollected;

	
      StartCoroutine("WaitToDropBomb",1);
	 
	 


	  GameAnalytics.NewProgressionEvent (GAProgressionStatus.Start, Level_Name);
	}

	
	private static System.Action<bool> ddo; 
	
	void Update(){

	

      if (timeIncreaseClicked){
		  // Runs every frame, so both timer buttons follow the static timeIncreaseClicked flag.
		  // Once the flag is set they read Used and stay disabled.
		  TimerTxT1.text = "Used";
		  TimerTxT2.text = "Used";
		  TimerButton1.interactable = false;
		  TimerButton2.interactable = false;
	  }else{
		TimerButton1.interactable = true;
		TimerButton2.interactable = true;
		TimerTxT1.text = "Activate";
		TimerTxT2.text = "Activate";
	  }


		// Escape opens the pause menu only while the bomb is intact and no resume countdown is
		// running.
		if(!Lnew4_Blast.hasExploded && Input.GetKeyDown(KeyCode.Escape) && !Isunpause ){
			Pause();
		}
	}

	void FixedUpdate(){
		// The two checks run in this order. If delay is 5 and countdown is exactly 5, the red
		// alert switches on and the equality check then turns it back off. The equality is exact,
		// so it only matches when countdown holds delay's whole-number value, as it does after the
		// failure branch writes it.
		if(countdown<=5){
			imgRed.enabled = true;
			anim.SetBool("alert",true);
			imgBlack.enabled  =false;
		}
		if(countdown ==delay)
			{
			imgBlack.enabled = true;
			imgRed.enabled = false;
			anim.SetBool("alert",false);
		}
		
		// Clearing the latch whenever the bomb is intact lets the next explosion be handled again.
		if(!Lnew4_Blast.hasExploded) failHandled = false;
		if(Lnew4_Blast.hasExploded && !failHandled)
		   {
			   failHandled = true;
			   // Stops the bomb spot from following, silences start effects and hides the HUD
			   // buttons. Setting countdown to delay also makes the check above restore the black
			   // timer image on the next step.
			   Bombfollow.enabled =false;
				bombStartFx.SetActive(false);
				BombSpot.SetActive(false);
				    HrespawnSFX.enabled = true;
					
				
			Lnew4_Blast.blastSound=true;
			gameObject.GetComponent<AudioSource>().enabled = true;
			Lnew4_Bomb.instance.onGround=false;
			Timer.SetActive(false);
			countdown =delay;

			StartCoroutine("waitGO",1);
			
			pauseMenuB.SetActive(false);
			retryB.SetActive(false);
			ThirdEye.SetActive(false);
			Rikas_set.SetActive(false);
			AdB.SetActive(false);
			hintMenu.SetActive(false);
			// A respawn still waiting to run is cancelled, so no new bomb appears behind the
			// game-over panel.
			StopCoroutine("WaitToDropBombGO");

			GameAnalytics.NewProgressionEvent (GAProgressionStatus.Fail, Level_Name);



		   }


		if(rotateCollectible.rikaTouched){
            // offRikaSFX clears rikaTouched at once, so this branch starts the sound only once per
            // pickup.
            rikaSFX.enabled = true;
            StartCoroutine("offRikaSFX");

        }





		if(bombsSafeCount != 1) winHandled = false;
		if(bombsSafeCount == 1 && !winHandled){
			winHandled = true;
			Bombfollow.enabled =false;  
			// Cancels a first-drop coroutine that may still be waiting, so no bomb is spawned
			// after the win.
			StopCoroutine("WaitToDropBomb");
			Lnew4_Blast.blastSound=true;
			Lnew4_Bomb.instance.onGround=false;
			BombSpot.SetActive(false);

			pauseMenuB.SetActive(false);
			retryB.SetActive(false);
			ThirdEye.SetActive(false);
			Rikas_set.SetActive(false);
			AdB.SetActive(false);


			StartCoroutine("WIN_delay",1);
			  

			  // Uses up one bomb. The label is rewritten here only when the count reaches zero or
			  // below, and then the count is pinned at 0.
			  Bomb_Count_Display.Instance.Bomb_Count--;
		   	  if(Bomb_Count_Display.Instance.Bomb_Count <= 0){
			      Bomb_Count_Display.Instance.Bomb_Count = 0;
			      Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

				}


			// The achievement report is sent only when the platform user is signed in. The
			// callback result is ignored.
			if (Social.localUser.authenticated) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100, (bool success) => {
			return;
			});
				}


				GameAnalytics.NewProgressionEvent (GAProgressionStatus.Complete, Level_Name);
		}

	}


		private System.Collections.IEnumerator Granadapause(int p){
			// Time scale goes near zero instead of exactly 0, and the wait is measured in real
			// time, so the loop finishes whatever the game speed is.
			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (0.0001f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			// Clears the shop's flag and then hands off to hintpausewait, which ends in a full
			// freeze.
			ShopManager.instance.GranadaAdClicked=false;
				StartCoroutine(hintpausewait(1));
			
		}


		private System.Collections.IEnumerator hintpause(int p){
			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (0.0001f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}

			// After one yielded frame, hides the hint and game-over panels and shows the blueprint
			// image. hintpausewait then freezes the game behind it.
			hintMenu.SetActive(false);
			GOver.SetActive(false);
			showBluePrintIMG.SetActive(true);
			
				StartCoroutine(hintpausewait(1));
			
		}

		private System.Collections.IEnumerator hintpausewait(int p){
			// Waits one real second at near-zero speed, then sets time scale to 0. Play stays
			// frozen until a close handler restores it to 1.
			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (1f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			
			Time.timeScale =0f;
			}


		private System.Collections.IEnumerator hintTimerpause(int p){
			Time.timeScale =0.00001f;
			float pauseEndTime = Time.realtimeSinceStartup + (1f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			// timeSucess makes every later WaitToDropBombGO add 3 seconds. The +3 on delay and
			// delayBlue here covers the bomb that is already running. For example, delay 20
			// becomes 23.
			timeSucess = true;
			timerIncreasedPanel.SetActive(true);
			
			timeIncreaseClicked = true;
			
			hintMenu.SetActive(false);
			GOver.SetActive(false);
			delay = delay + 3;
		  delayBlue = delayBlue + 3;
		  	StartCoroutine(hintpausewait(1));
			
		}



		private System.Collections.IEnumerator waitGO(){
		// WaitForSeconds uses scaled time, so the panel appears one game-time second after the
		// blast.
		yield return new WaitForSeconds(1);
		GOver.SetActive(true);
		touchDisabler.SetActive(true);
		
		}

		private System.Collections.IEnumerator waitDetected(){
		yield return new WaitForSeconds(1);
		Detected.SetActive(true);
		touchDisabler.SetActive(true);
		}

		public void startAfterGOver(){
			// Clears the explosion flag first, so FixedUpdate does not re-run the failure branch
			// while the level restarts.
			Lnew4_Blast.hasExploded = false;
			StopCoroutine("waitGO");
			StopCoroutine("WaitToDropBombGO");
			// Removes every bomb tagged Bomb1 so only the respawned bomb exists.
			GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
			foreach(GameObject bomb in bombs)
			Destroy(bomb);
			bombsSafeCount =0;
			GOver.SetActive(false);

			touchDisabler.SetActive(false);
			
			pauseMenuB.SetActive(true);
			AdB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			// The failure branch hid Timer, and this handler shows it again.
			Timer.SetActive(true);

			
			// Restores the bomb supply to its starting value and refreshes the label.
			Bomb_Count_Display.Instance.Bomb_Count =Bomb_Count_Display.Instance.OriginalCount;
				Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

				

				
				

				

			StartCoroutine("WaitToDropBombGO",1);
		}


		/// <summary>
		/// Unlike startAfterGOver, this handler leaves Lnew4_Blast.hasExploded and the Timer object
		/// as they are.
		/// </summary>
		public void startAfterDETECTED(){
			
			StopCoroutine("waitDetected");
			StopCoroutine("WaitToDropBombGO");
			GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
			foreach(GameObject bomb in bombs)
			Destroy(bomb);
			bombsSafeCount =0;

			Detected.SetActive(false);
		
			touchDisabler.SetActive(false);
			pauseMenuB.SetActive(true);
			AdB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			
			
			Bomb_Count_Display.Instance.Bomb_Count =Bomb_Count_Display.Instance.OriginalCount;
				Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

				

				
				

				

			StartCoroutine("WaitToDropBombGO",1);
		}
		
		  public void Pause(){

			// Time scale 0 freezes scaled-time coroutines and physics. Unpause brings play back
			// through the countdown coroutine.
			Time.timeScale =0;
            pauseMenu.SetActive(true);
            uiSfx.enabled = true;

			pauseMenuB.SetActive(false);
			retryB.SetActive(false);
			ThirdEye.SetActive(false);
			Rikas_set.SetActive(false);
			AdB.SetActive(false);
			touchDisabler.SetActive(true);
			hintMenu.SetActive(false);
			GOver.SetActive(false);
			// The three shop panels are closed too, so none stays over the pause menu.
			ShopManager.instance.bombShop.SetActive(false);
		  ShopManager.instance.bombShopN.SetActive(false);
		ShopManager.instance.bombShopL.SetActive(false);
		

		}


    private void OnApplicationPause (bool _bool)
    {
        // Leaving the app pauses the game only when no blast has happened, no timer or blueprint
        // panel is open and no tutorial is showing.
        if (_bool && !Lnew4_Blast.hasExploded && !timeIncreaseClicked && !bPrintClicked)
        {
			if(!TutorialShow.OnTutorialShowing){
				  print("paused");
			Pause();
			}
            
        }else{
            
            print("resumed");
        }

		
    }

    
    /// <summary>
    /// Shows Ready and starts the Pause(int) coroutine, which is an overload of Pause. The menu is
    /// hidden at once, but play resumes only after the countdown.
    /// </summary>
    public void Unpause(){
		
		Ready.SetActive(true);
		StartCoroutine(Pause(3));
		pauseMenu.SetActive(false);
		
		

	}

	private System.Collections.IEnumerator Pause(int p){
			
			// Blocks Escape until the countdown ends.
			Isunpause = true;

			Time.timeScale =0.00001f;  
			// Ready stays on screen for three real seconds before normal speed and the HUD return.
			float pauseEndTime = Time.realtimeSinceStartup + (3f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			Time.timeScale =1f;
			Ready.SetActive(false);
            uiSfx.enabled = false;

			pauseMenuB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);
			touchDisabler.SetActive(false);
			Isunpause = false;
		}

		public void Mute(){
			AudioListener.volume = 0;
		  unmute.SetActive(true);	   
		}

		public void unMute(){
			AudioListener.volume = 1;
           unmute.SetActive(false);
		}

       
       
        public void RetryCase(){
			StopCoroutine("WaitToDropBombGO");
			// Each retry adds one to the shared blast counter, which Start sets back to 0.
			Ads_Punish.blastedTimes++;
		  
			GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
			foreach(GameObject bomb in bombs)
			Destroy(bomb);
		
			pauseMenuB.SetActive(true);
			retryB.SetActive(true); 
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);

			Lnew4_RatingManager.instance.welldonePanel.SetActive(false);
			Lnew4_RatingManager.instance.awesomePanel.SetActive(false);
			Lnew4_RatingManager.instance.nicePanel.SetActive(false);


		  
		  bombsSafeCount =0;
		  won.SetActive(false);
		
		
		  
		Bomb_Count_Display.Instance.Bomb_Count =Bomb_Count_Display.Instance.OriginalCount;
				Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

		  // Clears the explosion flag before respawning so the failure latch in FixedUpdate can
		  // fire again.
		  Lnew4_Blast.hasExploded = false;
		  StartCoroutine("WaitToDropBombGO",1);

		}
		public void WINRetryCase(){
			StopCoroutine("WaitToDropBombGO");
			// Stops a pending win panel, so it cannot appear after the retry has begun.
			StopCoroutine("WIN_delay");
			GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb1");
			foreach(GameObject bomb in bombs)
			Destroy(bomb);
		
			pauseMenuB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);

			Lnew4_RatingManager.instance.welldonePanel.SetActive(false);
			Lnew4_RatingManager.instance.awesomePanel.SetActive(false);
			Lnew4_RatingManager.instance.nicePanel.SetActive(false);


		  
		  bombsSafeCount =0;
		  won.SetActive(false);
		 
		  
		Bomb_Count_Display.Instance.Bomb_Count =Bomb_Count_Display.Instance.OriginalCount;
				Bomb_Count_Display.Instance.NumberOfBombs.text = Bomb_Count_Display.Instance.Bomb_Count.ToString();

		  Lnew4_Blast.hasExploded = false;
		  StartCoroutine("WaitToDropBombGO",1);
			// Touch input is enabled again here because WIN_delay disabled it.
			touchDisabler.SetActive(false);

		}
		
		/// <summary>
		/// Menus
		/// </summary>
	public void Mainmenu(){
		// Restores normal time first, because MM waits with WaitForSeconds, which would never
		// finish at time scale 0.
		Time.timeScale =1f; 
		 StartCoroutine(MM(mainmenuScene));
		
		
	}

	private System.Collections.IEnumerator MM(int mainmenuScene){
		// The one-second wait lets the loading bar show before loading starts. The load runs four
		// more seconds before activation is set.
		loadingBar.SetActive(true);
				yield return new WaitForSeconds(1);
			operation = SceneManager.LoadSceneAsync(mainmenuScene);
			yield return new WaitForSeconds(4);
			
			operation.allowSceneActivation = true;
		
		
	}

	//NextLevel

	public void NextLevel(){
		// Clears three static success flags, so the next level does not start with a case already
		// marked done.
		caseCheckGarage.Casebombsucess = false;
		
		caseCheck.Casebombsucess=false;
		caseChecklvl11.Casebombsucess=false;
		StartCoroutine(loadLvl(LeveltoLoad));
		
		
	 }

	 private System.Collections.IEnumerator loadLvl(int sceneIndex){
			 loadingBar.SetActive(true);
				yield return new WaitForSeconds(1);
		
			operation = SceneManager.LoadSceneAsync(sceneIndex);
			yield return new WaitForSeconds(4);
			
			operation.allowSceneActivation = true;
	 }

	   public void showHINTMenu(){
        uiSfx.enabled = true;
        hintMenu.SetActive(true);
		pauseMenuB.SetActive(false);
			retryB.SetActive(false); 
			ThirdEye.SetActive(false);
			// Rikas_set stays visible while the hint menu is open, unlike the other HUD buttons.
			Rikas_set.SetActive(true);
			AdB.SetActive(false);
        // Full freeze while the hint menu is open. CloseHintMenu sets time scale back to 1.
        Time.timeScale = 0;
			touchDisabler.SetActive(true);
    }
    public void CloseHintMenu(){
        uiSfx.enabled = false;
        hintMenu.SetActive(false);
		pauseMenuB.SetActive(true);
			retryB.SetActive(true); 
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);
        Time.timeScale = 1;
			touchDisabler.SetActive(false);
    }

    public void showBluePrint(){

		// While this flag is set, leaving the app does not auto-pause. closeBP and closeBPGO clear
		// it.
		bPrintClicked = true;
        
		StartCoroutine(hintpause(1));
	
    }

	public void IncreaseTime(){

		

		// Setting the flag makes Update lock both timer buttons from the next frame on.
		timeIncreaseClicked = true;
		bPrintClicked = false;
		StartCoroutine(hintTimerpause(1));
		
				
    }

    public void CloseBP(){
        
		// After a blast, closing the blueprint restarts the level through startAfterGOver.
		// Otherwise it only resumes play. Both paths show Ready for three real seconds.
		if(Lnew4_Blast.hasExploded){
			showBluePrintIMG.SetActive(false);
                
				Ready.SetActive(true);
			StartCoroutine(closeBPGO(3));
		}else{
            
			showBluePrintIMG.SetActive(false);
                
				Ready.SetActive(true);
			StartCoroutine(closeBP(3));
		}
    }

	private System.Collections.IEnumerator closeBP(int p){

		
		

			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (3f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			Time.timeScale =1f;
			Ready.SetActive(false);
			
			pauseMenuB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);

			bPrintClicked  = false;
			touchDisabler.SetActive(false);

             
		}

		private System.Collections.IEnumerator closeBPGO(int p){

		

			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (3f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			Time.timeScale =1f;
			Ready.SetActive(false);
			
			// Runs the full restart after normal speed is restored, so the respawn coroutine's
			// scaled wait can advance.
			startAfterGOver();

			pauseMenuB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);

			bPrintClicked = false;
			touchDisabler.SetActive(false);
   }



   public void CloseTimerSucess(){
        
		// Same two paths as CloseBP, for the timer-increased panel.
		if(Lnew4_Blast.hasExploded){
			timerIncreasedPanel.SetActive(false);
                
				Ready.SetActive(true);
			StartCoroutine(closeTimerSucessGO(3));
		}else{
            
			timerIncreasedPanel.SetActive(false);
                
				Ready.SetActive(true);
			StartCoroutine(closeTimerSucess(3));
		}
    }

	private System.Collections.IEnumerator closeTimerSucess(int p){

		
		

			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (3f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			Time.timeScale =1f;
			Ready.SetActive(false);
			
			pauseMenuB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);

			touchDisabler.SetActive(false);
        }

		private System.Collections.IEnumerator closeTimerSucessGO(int p){

		

			Time.timeScale =0.00001f;  
			float pauseEndTime = Time.realtimeSinceStartup + (3f);
			while(Time.realtimeSinceStartup < pauseEndTime)
			{
			yield return 0;
			}
			Time.timeScale =1f;
			Ready.SetActive(false);
			
			startAfterGOver();

			pauseMenuB.SetActive(true);
			retryB.SetActive(true);
			ThirdEye.SetActive(true);
			Rikas_set.SetActive(true);
			AdB.SetActive(true);

			
			touchDisabler.SetActive(false);
   }

		private System.Collections.IEnumerator WIN_delay(){
		
		// Half a game-time second passes before the win panel appears and touch input is blocked.
		yield return new WaitForSeconds(0.5f);
		won.SetActive(true);
		touchDisabler.SetActive(true);
			

		}





		private System.Collections.IEnumerator offBsfx(){
			// 1.8 minus 0.8 gives a one-second wait, after which the start effect is hidden.
			yield return new WaitForSeconds(1.8f-0.8f);
			bombStartFx.SetActive(false);
		}



		System.Collections.IEnumerator waitfx(){
		yield return new WaitForSeconds(2f);
			
			bombStartFx.SetActive(false);
		}

		private System.Collections.IEnumerator offRikaSFX(){
            // The flag is cleared before the wait, so FixedUpdate does not start this coroutine
            // again on each step of that second.
            rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        rikaSFX.enabled = false;
        }



	/// <summary>
	/// First spawn of the level. It waits 1.5 game seconds and then spawns the bomb chosen in
	/// PlayerPrefs.
	/// </summary>
	public System.Collections.IEnumerator WaitToDropBomb(){
		
		BombSpot.SetActive(true);
		

		if(PlayerPrefs.GetInt("BONDAMbombselected") != 1){
			BB =false;
		}

			
		
	
			
		Lnew4_Blast.hasExploded=false;
			

		StartCoroutine("offBsfx");




				// Iscreated1 is never set to true in this class, so this block runs on every call.
				if(Iscreated1 == false)
					{
						
		

						 yield return new WaitForSeconds(1.5f);
						bombStartFx.SetActive(true);
						HrespawnSFX.enabled = false;
						
						Iscreated1 = false;

				// The chain is in priority order, and the first flag equal to 1 wins. With blue
				// and red both set, only the blue bomb spawns. If no flag is set, the free bomb
				// spawns.
				if(PlayerPrefs.GetInt("blueBombselected") == 1){

						blueBombClone= Instantiate (blueBomb, bomb1Pos.position,bomb1Pos.rotation);
						// Blue and watermelon bombs also switch the countdown length to their own
						// base values.
						delay = delayBlue;
						
					}else
				if(PlayerPrefs.GetInt("redBombselected") == 1){
						redBombClone= Instantiate (redBomb, bomb1Pos.position,bomb1Pos.rotation);

					
					}else
				if(PlayerPrefs.GetInt("yellowBombselected") == 1){
						yellowBombClone= Instantiate (yellowBomb, bomb1Pos.position,bomb1Pos.rotation);

					
					}else	
				if(PlayerPrefs.GetInt("freeBomb2selected") == 1){
						freeBomb2Clone= Instantiate (freeBomb2, bomb1Pos.position,bomb1Pos.rotation);

					
					}else	
				if(PlayerPrefs.GetInt("singleTNTBombselected") == 1){
						
						singleTNTBombClone= Instantiate (singleTNTbomb, bomb1Pos.position,bomb1Pos.rotation);
					
					}else	
					if(PlayerPrefs.GetInt("doubleTNTBombselected") == 1){
						
						doubleTNTBombClone= Instantiate (doubleTNTbomb, bomb1Pos.position,bomb1Pos.rotation);
					
					}else	
					if(PlayerPrefs.GetInt("WatermelonBombselected") == 1){
						
						
					waterMelonbombClone= Instantiate (watermelonBomb, bomb1Pos.position,bomb1Pos.rotation);
						
						
						
						delay = delayPUCHAKAYA;
						
					}else
					if(PlayerPrefs.GetInt("BONDAMbombselected") == 1){
						
						BondamBombClone= Instantiate (BondamBomb, bomb1Pos.position,bomb1Pos.rotation);
					
					}else{

				 freeBombClone= Instantiate (freeBomb, bomb1Pos.position,bomb1Pos.rotation);
				}


				// The bomb spot follows again once a bomb exists, and waitfx hides the start
				// effect after two seconds.
				Bombfollow.enabled =true;
				StartCoroutine("waitfx");

					}			
	}
	


	////////////
	private System.Collections.IEnumerator WaitToDropBombGO(){
		
		// Respawn after a failure or retry. It first brings the hints and the countdown length
		// back in line with the current PlayerPrefs selection.
		BombSpot.SetActive(true);
		if(PlayerPrefs.GetInt("singleTNTBombselected") == 1){
		 	singlewayHINT.SetActive(true);
		}else{
			singlewayHINT.SetActive(false);
		}
		

		if(PlayerPrefs.GetInt("doubleTNTBombselected") == 1){
		 	doublewayHINT.SetActive(true);
			
		}else{
			doublewayHINT.SetActive(false);
		}

        if(PlayerPrefs.GetInt("redBombselected") == 1){

		 	exitHINT.SetActive(true);
			
		}else{
			exitHINT.SetActive(false);
		}

		if(PlayerPrefs.GetInt("WatermelonBombselected") == 1){

			 	delay = delayPUCHAKAYA;
			
		}else{
			// Resets delay from realTime on each respawn, so earlier changes do not pile up. With
			// realTime 20 and the timer bonus used, delay becomes 23.
			delay = realTime;
		}

		
		if(PlayerPrefs.GetInt("BONDAMbombselected") != 1){
			BB =false;
		}

		if(timeSucess){
			
		delay = delay + 3;
		}

		if(PlayerPrefs.GetInt("blueBombselected") == 1){

			 	// Blue overrides the value computed above. delayBlue already got its +3 in
			 	// hintTimerpause, so the bonus is not added twice.
			 	delay = delayBlue;
			
		}

		if(PlayerPrefs.GetInt("yellowBombselected") != 1){

			 	rotateCollectible.rikasCollected = rotateCollectible.rikasCollected;


			
		}

		// Writes pending PlayerPrefs changes to disk.
		PlayerPrefs.Save();
		
			
		Lnew4_Blast.hasExploded=false;
			

		StartCoroutine("offBsfx");




				if(Iscreated1 == false)
					{
						
		

						 // A zero-second wait still yields, so the bomb spawns on a following
						 // frame with no delay.
						 yield return new WaitForSeconds(0f);
						bombStartFx.SetActive(true);
						HrespawnSFX.enabled = false;
						
						Iscreated1 = false;

				// Same selection priority as WaitToDropBomb. The countdown length was already set
				// above, so these branches only spawn the bomb.
				if(PlayerPrefs.GetInt("blueBombselected") == 1){

						blueBombClone= Instantiate (blueBomb, bomb1Pos.position,bomb1Pos.rotation);
						
					}else
				if(PlayerPrefs.GetInt("redBombselected") == 1){
						redBombClone= Instantiate (redBomb, bomb1Pos.position,bomb1Pos.rotation);

					
					}else
				if(PlayerPrefs.GetInt("yellowBombselected") == 1){
						yellowBombClone= Instantiate (yellowBomb, bomb1Pos.position,bomb1Pos.rotation);

					
					}else	
				if(PlayerPrefs.GetInt("freeBomb2selected") == 1){
						freeBomb2Clone= Instantiate (freeBomb2, bomb1Pos.position,bomb1Pos.rotation);

					
					}else	
				if(PlayerPrefs.GetInt("singleTNTBombselected") == 1){
						
						singleTNTBombClone= Instantiate (singleTNTbomb, bomb1Pos.position,bomb1Pos.rotation);
						
					}else	
					if(PlayerPrefs.GetInt("doubleTNTBombselected") == 1){
						
						doubleTNTBombClone= Instantiate (doubleTNTbomb, bomb1Pos.position,bomb1Pos.rotation);
					
					}else
					if(PlayerPrefs.GetInt("WatermelonBombselected") == 1){
						
						
					waterMelonbombClone= Instantiate (watermelonBomb, bomb1Pos.position,bomb1Pos.rotation);					
						
					}else
					if(PlayerPrefs.GetInt("BONDAMbombselected") == 1){
						
						BondamBombClone= Instantiate (BondamBomb, bomb1Pos.position,bomb1Pos.rotation);
					
					}else{

				 freeBombClone= Instantiate (freeBomb, bomb1Pos.position,bomb1Pos.rotation);
				}


				Bombfollow.enabled =true;
				StartCoroutine("waitfx");


					}			



	}
	

	
		private System.Collections.IEnumerator WaitToShowUI(){
		// The UI bar appears 1.8 game seconds after the scene starts.
		yield return new WaitForSeconds(1.8f);
		uiBar.SetActive(true);

	}

	private System.Collections.IEnumerator hideAdWarning(){
		yield return new WaitForSeconds(5);

	}
	
	

}
