using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class L6powerManager : MonoBehaviour {
	[Header ("Universal")] 
	public GameObject PSuccess; //PurchaseSuccess
	public GameObject PFailed; //PurchaseFailed
	public GameObject ShopM; //Shopmanager

	[Header ("Third Eye PowerUp")]
	public int haveThirdEye = 1; //how many powerUPs were bought
	public GameObject[] gameElements;
	public float MainCamOrthoSize;
	public float DummyCamOrthoSize;
	public GameObject ActButton; //button to call Activate ThirdEye() function
	public GameObject DeaButton; //DeaButton for the deactivation
	public Animator CamAnim; //Camera Animator
	public GameObject MainCam; //camera reference
	public AudioSource au; //System sound received from animation
	public AmplifyColorEffect am1; //SFX
	public GameObject splash; //temporary black splash when the powerUp is activated
	public GameObject eyeUI; //the amount of powerUPs left on the top corner
	public Text eyeUIText; //text reference
	private bool paused; //SFX
	[Header ("UI")]
	public GameObject hintB;
	public GameObject retryB;
	public GameObject pauseB;
	public GameObject worldSpace;

	[Header ("TIMO")]
	public GameObject activated; //plays TIMO activated animation
	public static int rikasYouHaveCount; // the amount of powerUPs you have saved in PlayerPrefs to show on Ui
	public Text rikasYouHaveText;
	public Button buy; //buy button 

	void Start() {
		//load saved powerUPs
		rikasYouHaveCount=PlayerPrefs.GetInt("TimoSaved");
		rikasYouHaveText.text = " " + rikasYouHaveCount;
		eyeUIText.text = " " + rikasYouHaveCount;
	}
	private void OnApplicationPause(bool _bool) { //SFX
		if (_bool) {
			paused=true;
			//A phone call 
			Debug.Log ("<color>Red</color>Paused");
		} else {
			paused=false;
			Debug.Log ("<color>Red</color>UnPaused");
		}
	}
	void Update () {
		if (rikasYouHaveCount<=0) { //if no powerups left then set owned counter to 0
			rikasYouHaveCount=0;
			rikasYouHaveText.text = " "+rikasYouHaveCount;
			eyeUIText.text = " "+rikasYouHaveCount;
			ActButton.SetActive(false);
		}
		if (rikasYouHaveCount>=1) { //if you  have powerups activate UI
			eyeUI.SetActive(true);
		}
		if (rikasYouHaveCount<1) { //deactivate UI
			eyeUI.SetActive(false);
		}
		if (rikasYouHaveCount>=1 && Time.timeScale==1) { //if you have atleast 1 powerUP and its not paused
			ActButton.SetActive(true);
		}
		if (rikasYouHaveCount>=1 && Time.timeScale==0) { //if paused deactivate
			ActButton.SetActive(false);

		}
	}
	public void ActivateThirdEye() { //function you call on button click
		for (int a = 0; a < gameElements.Length; a++)
		{
			gameElements[a].SetActive (true);
		}

		hintB.SetActive(false);
		retryB.SetActive(false);
		pauseB.SetActive(false);
		haveThirdEye--;
		splash.SetActive(true); //activate temp black
		ActButton.SetActive(false);
		au.enabled=true;
		this.CamAnim.enabled=true;
		this.CamAnim.SetBool("Iscam",true);
		Time.timeScale=0;
		StartCoroutine("wait");
		rikasYouHaveCount--; //deduct 1 on powerup used
		rikasYouHaveText.text = " "+rikasYouHaveCount;
		eyeUIText.text =" "+rikasYouHaveCount;
		PlayerPrefs.SetInt("TimoSaved",rikasYouHaveCount); //save powerUP count

		if(Social.localUser.authenticated) {
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_TIMO", 100.0f, (bool success) => {});
		}
	}
	public void DeActivateThirdEye() { //function to call when you deactivate
		DeaButton.SetActive(false);
		au.enabled=true;
		splash.SetActive(true);
		StartCoroutine("wait2");
		this.CamAnim.SetBool("Iscam",false);
	}
	IEnumerator wait() { //wait until animation finishes
	yield return new WaitForSecondsRealtime(1); //can be adjusted
		DeaButton.SetActive(true);
		StartCoroutine("Sounds");
		splash.SetActive(false);
		worldSpace.SetActive(true);
	}
	IEnumerator wait2() {//on deactivate wait until black splash fades away
	yield return new WaitForSecondsRealtime(0.5f);//adjust
		MainCam.SetActive(true); 
		this.CamAnim.enabled=false;
		am1.BlendAmount = 0.3f; //SFX 
		MainCam.GetComponent<Camera>().orthographicSize=MainCamOrthoSize;
		StartCoroutine("Sounds");
		Time.timeScale=1; 
		splash.SetActive(false);//desactivate splash
		ActButton.SetActive(true);
		hintB.SetActive(true);
		retryB.SetActive(true);
		pauseB.SetActive(true);
		worldSpace.SetActive(false);
	}
	IEnumerator Sounds() { //SFX
	yield return new WaitForSecondsRealtime(1);
	au.enabled=false;
	}


	public void BuyTIMO() { //call on shop buy
		if (rotateCollectible.rikasCollected>=15) { //if you have 15 Rika
			Debug.Log("<color=green>purchaseDone </color>");
			L6Manager.instance.realTime += 5; //modify level timer
			L6Manager.instance.delayBlue += 5; //modify Timo delay

			activated.SetActive(true); //play activated sound
			rotateCollectible.rikasCollected -= 15; //deduct 15 rika
			PlayerPrefs.SetInt("RikaSaved",rotateCollectible.rikasCollected); //save rikas
			PlayerPrefs.Save();
			PSuccess.SetActive(true);
			ShopM.SetActive(false);
			buy.interactable=false; //disable buy button
				if(Social.localUser.authenticated) {
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BUY_2_STRATEGIES", 100.0f, (bool success) => {});
	}
		ShopManager.rikaS_Count += 15; 
		PlayerPrefs.SetInt("RikaSpent", ShopManager.rikaS_Count);
		PlayerPrefs.Save();
		}else {
		Debug.Log ("<color=red> Not Enough Rikas </color>");
		PFailed.SetActive(true);
		ShopM.SetActive(false);}
		}

		public void BuyTHIRDEYE() { //buy ThirdEye
		if (rotateCollectible.rikasCollected>=20) {
			Debug.Log("<color=green>purchaseDoneThirdEYE </color>");
			rotateCollectible.rikasCollected -= 20;
			rikasYouHaveCount++; //add powerUP
			rikasYouHaveText.text = " "+rikasYouHaveCount;
			eyeUIText.text = " "+rikasYouHaveCount;
			PlayerPrefs.SetInt("TimoSaved",rikasYouHaveCount);
			PlayerPrefs.SetInt("RikaSaved",rotateCollectible.rikasCollected);
			PlayerPrefs.Save();
			PSuccess.SetActive(true);
			ShopM.SetActive(false);
			ShopManager.rikaS_Count += 20; 
			PlayerPrefs.SetInt("RikaSpent", ShopManager.rikaS_Count);
			PlayerPrefs.Save();
		}else {
		Debug.Log ("<color=red> Not Enough Rikas </color>");
		PFailed.SetActive(true);
		ShopM.SetActive(false);}
		}

		//INFORMATION POPUP
		public void PurchaseSuccess() { //close Popup and go back to the Shop
		PSuccess.SetActive(false);
		ShopM.SetActive(true);
		}
		public void PurchaseFailed() { //close Popup and go back to the Shop
		PFailed.SetActive(false);
		ShopM.SetActive(true);
		}
}
