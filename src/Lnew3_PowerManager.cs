/*
 * Runs two shop purchases and the third-eye power-up for this level. Purchases spend
 * rotateCollectible.rikasCollected and save it. Third-eye charges live in the static
 * rikasYouHaveCount, saved under the TimoSaved key, and Update keeps the charge labels and buttons
 * in step with that count every frame. Activating the power-up freezes game time and hands off to
 * the wait coroutine; deactivating hands off to wait2, which restores time, camera and buttons.
 * Both coroutines use real-time waits, so they still finish while Time.timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

public class Lnew3_PowerManager : MonoBehaviour {

    [Header ("Universal")]
	public GameObject PSuccess;
	public GameObject PFailed;
	public GameObject ShopM;

	public GameObject[] gameElements;
    public float MainCamOrthoSize;
    public float DummyCamOrthoSize;
    public GameObject ActButton;
    public GameObject DeaButton;
	public Animator CamAnim;
	public GameObject MainCam;
	public AudioSource au;
    public AmplifyColorEffect am1;
	public GameObject splash;
    public GameObject eyeUI;
    public Text eyeUIText;
    bool paused = false;

    [Header ("UI")]
    public GameObject hintB;
    public GameObject retryB;
    public GameObject pauseB;
    public GameObject worldSpace;

    [Header ("TIMO")]
    public GameObject activated;

    public static int rikasYouHaveCount = 0;
    public Text rikasYouHaveText;

    [Header ("Third Eye PowerUp")]
    public int haveThirdEye = 1;
    
    public Button buy;

	void Start (){

		// GetInt returns 0 when the key has never been saved, so a first run starts with no
		// charges.
		rikasYouHaveCount = PlayerPrefs.GetInt ("TimoSaved");
		rikasYouHaveText.text = " " + rikasYouHaveCount;
        eyeUIText.text = " " + rikasYouHaveCount;
	}

	void OnApplicationPause (bool _bool){

		if (_bool == true){
			
			paused = true;
			Debug.Log ("<color>Red</color>Paused");
		}   

		else{
			
			paused = false;
			Debug.Log ("<color>Red</color>UnPaused");
		}
	}

	/// <summary>
	/// PowerUps
	/// </summary>
	void Update (){

		// Clamps a negative count back to 0 and hides the activate button, so the labels never
		// show a negative number.
		if (rikasYouHaveCount <= 0){
			rikasYouHaveCount = 0;
			rikasYouHaveText.text = " " + (rikasYouHaveCount);
            eyeUIText.text = " " + (rikasYouHaveCount);
            ActButton.SetActive(false);
        }

		if (rikasYouHaveCount >= 1){
            eyeUI.SetActive(true);
		}

        if (rikasYouHaveCount < 1){
            eyeUI.SetActive(false);
        }

		// The activate button is offered only while the game runs at normal speed.
		// ActivateThirdEye sets timeScale to 0, so this hides the button for as long as the
		// power-up is active. At any other timeScale neither branch changes the button.
		if (rikasYouHaveCount >= 1 && Time.timeScale == 1){
			ActButton.SetActive (true);
		}

		if (rikasYouHaveCount >= 1 && Time.timeScale == 0){
            ActButton.SetActive (false);
		}
	}

	/// <summary>
	/// Third Eye Power Up
	/// </summary>
    public void ActivateThirdEye(){

		// Reveals every object in gameElements and hides the hint, retry and pause buttons while
		// the power-up is active.
		foreach (GameObject element in gameElements) {
			element.SetActive (true);
		}

        hintB.SetActive(false);
        retryB.SetActive(false);
        pauseB.SetActive(false);
        haveThirdEye--;
        splash.SetActive (true);
		ActButton.SetActive (false);
		au.enabled = true;

		CamAnim.enabled = true;
		CamAnim.SetBool ("Iscam", true); 

        // Freezing time stops scaled gameplay, but wait uses WaitForSecondsRealtime, so it still
        // resumes after 1 s.
        Time.timeScale = 0;
        StartCoroutine("wait");

// Decreasing One
		rikasYouHaveCount--;
		rikasYouHaveText.text = " " + (rikasYouHaveCount);
        eyeUIText.text = " " + (rikasYouHaveCount);

        // Saves the charge count just decremented; for example 2 charges become 1 and TimoSaved
        // holds 1.
        PlayerPrefs.SetInt ("TimoSaved", rikasYouHaveCount);

		// Check if PGS authenticated.
		if (Social.localUser.authenticated) {
			// Reports the achievement as fully complete only when the local user is signed in; the
			// callback ignores the result.
			Social.ReportProgress("ACHIEVEMENT_ID_THIRD_EYE", 100.0, (bool success) => {
			});
		}
	}
    /// <summary>
    /// Undoes the power-up: hides the deactivate button, plays the sound and splash again, and sets
    /// the camera animator's Iscam back to false. The rest of the restore is left to wait2, half a
    /// second later.
    /// </summary>
    public void DeActivateThirdEye(){
        DeaButton.SetActive(false);
        au.enabled = true;
        splash.SetActive(true);
        StartCoroutine("wait2");
        CamAnim.SetBool("Iscam", false);
    }
    	/// <summary>
    	/// Coroutine
    	/// </summary>

    IEnumerator wait (){

		// The real-time second lets the splash and camera animation play while game time is
		// frozen, before the deactivate button appears and the color blend rises to 0.9.
		yield return new WaitForSecondsRealtime (1f);
        DeaButton.SetActive(true);
        StartCoroutine ("Sounds");
		splash.SetActive (false);
        am1.BlendAmount = 0.9f;
        worldSpace.SetActive(true);
    }

	IEnumerator wait2 (){
        
		// Half a real-time second after deactivation, this restores the main camera, its ortho
		// size from MainCamOrthoSize and a 0.3 blend. It then sets timeScale back to 1, so
		// gameplay and Update's button logic resume.
		yield return new WaitForSecondsRealtime (0.5f);
        MainCam.SetActive (true);
        CamAnim.enabled = false;
        am1.BlendAmount = 0.3f;
        MainCam.GetComponent<Camera> ().orthographicSize = MainCamOrthoSize;
        StartCoroutine ("Sounds");
        Time.timeScale = 1;
        splash.SetActive (false);
		ActButton.SetActive (true);

        hintB.SetActive(true);
        retryB.SetActive(true);
        pauseB.SetActive(true);

        worldSpace.SetActive(false);
    }

	/// <summary>
	/// Shared by wait and wait2 to turn the audio source off one real-time second after it was
	/// enabled.
	/// </summary>
	IEnumerator Sounds (){

		yield return new WaitForSecondsRealtime (1f);
        au.enabled = false;
	}
/// <summary>
/// ShopManager
/// </summary>
public void BuyTIMO(){

	// Costs 15 collected rikas. With 22 collected the purchase goes through and 7 remain; with 14
	// the failure panel opens instead.
	if (rotateCollectible.rikasCollected >= 15){

		Debug.Log ("<color=green>purchaseDone </color>"); 
		
		// Adds 5 to both realTime and delayBlue on the level manager's singleton instance.
		Lnew3_Manager.instance.realTime += 5;
		Lnew3_Manager.instance.delayBlue += 5;

		activated.SetActive (true);

		rotateCollectible.rikasCollected -= 15;

		PlayerPrefs.SetInt ("RikaSaved", rotateCollectible.rikasCollected);
		PlayerPrefs.Save ();
		
		PSuccess.SetActive (true);
		ShopM.SetActive (false);

		// Disables the buy button after a purchase, so it can't be bought again while the button
		// stays disabled.
		buy.interactable = false;


		// Check if PGS authenticated.

		if (Social.localUser.authenticated) {
			Social.ReportProgress("ACHIEVEMENT_ID_TIMO", 100.0, (bool success) => {
			});
		}

		// Keeps a running total of rikas spent in the shop, saved under RikaSpent.
		ShopManager.rikaS_Count += 15;
		PlayerPrefs.SetInt ("RikaSpent", ShopManager.rikaS_Count);
		PlayerPrefs.Save ();
	}

	else{
		Debug.Log ("<color=red> Not Enough Rikas </color>");
		
		PFailed.SetActive (true);
		ShopM.SetActive (false);
	}
}

	public void BuyTHIRDEYE(){

		// Costs 20 collected rikas and grants one third-eye charge, and both counts are saved; for
		// example 25 rikas and 0 charges become 5 and 1.
		if (rotateCollectible.rikasCollected >= 20){

			Debug.Log ("<color=green>purchaseDoneThirdEYE </color>"); 

			rotateCollectible.rikasCollected -= 20;

			rikasYouHaveCount++;
			rikasYouHaveText.text = " " + (rikasYouHaveCount);
			eyeUIText.text = " " + (rikasYouHaveCount);

			PlayerPrefs.SetInt ("TimoSaved", rikasYouHaveCount);
			PlayerPrefs.SetInt ("RikaSaved", rotateCollectible.rikasCollected);
			PlayerPrefs.Save ();
			
			PSuccess.SetActive (true);
			ShopM.SetActive (false);
			ShopManager.rikaS_Count += 20;
			PlayerPrefs.SetInt ("RikaSpent", ShopManager.rikaS_Count);
			PlayerPrefs.Save ();
		}

		else{
			Debug.Log ("<color=red> Not Enough Rikas </color>");
			
			PFailed.SetActive (true);
			ShopM.SetActive (false);
		}
	}

	/// <summary>
	/// Button handlers that close the success or failure panel and reopen the shop.
	/// </summary>
	public void PurchaseSuccess(){

		PSuccess.SetActive (false);
		ShopM.SetActive (true);
	}

	public void PurchaseFailed(){

		PFailed.SetActive (false);
		ShopM.SetActive (true);
	}
}
