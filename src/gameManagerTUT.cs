/*
 * Drives tutorial overlays on a level2 scene. Two seconds in, showhelp1 freezes time, shows the
 * welcome panel and hides the HUD buttons. ShowWelcomeTut undoes this, enables the level2
 * component and clears TutorialShow.OnTutorialShowing. Separately, while RikaTut.rikatouc is set,
 * Update keeps time frozen with the collectible tutorial shown until closeRikaTut clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameManagerTUT : MonoBehaviour {

	public GameObject showTut;
	public GameObject welcometut;
	public GameObject timertut;
	public GameObject hinttut;

    public GameObject showRikasTut;


    public GameObject pauseB;
    public GameObject hintB;

    public GameObject chairText;
    public GameObject chairText1;

    public level2 Manager;

    public GameObject topbar;

    public GameObject retryB;
	public GameObject Timer;

	public static gameManagerTUT instance = null;


    /// <summary>
    /// Needs level2.instance to be assigned before this Awake runs; it copies realTime into delay.
    /// </summary>
    private void Awake()
    {
        instance = this;
		
		level2.instance.delay = level2.instance.realTime;
		
    }


    // Use this for initialization
    void Start () {
        StartCoroutine("showhelp1");

    }

	// Update is called once per frame
	void Update () {

        // The flag is checked every frame, so closeRikaTut must clear it or the panel and the
        // freeze come back on the next frame.
        if(RikaTut.rikatouc)
        {
            Time.timeScale = 0f;
            showTut.SetActive(true);
            showRikasTut.SetActive(true);
            TutorialShow.OnTutorialShowing = false;
            retryB.SetActive(false);
            hintB.SetActive(false);
            hintB.SetActive(false);
            Timer.SetActive(false);
            pauseB.SetActive(false);
        }
	}

    public void closeRikaTut()
    {
        Time.timeScale = 1f;
        showTut.SetActive(false);
        showRikasTut.SetActive(false);
        RikaTut.rikatouc = false;
        retryB.SetActive(true);
        hintB.SetActive(true);
        hintB.SetActive(true);
        Timer.SetActive(true);
        pauseB.SetActive(true);
    }


    /// <summary>
    /// Closes all three welcome panels, resumes time, restores the retry, pause, hint and timer UI
    /// and enables the Manager component.
    /// </summary>
    public void ShowWelcomeTut(){

		welcometut.SetActive (false);
		timertut.SetActive (false);
        hinttut.SetActive (false);

		Time.timeScale = 1f;
        pauseB.SetActive (true);

        hintB.SetActive(true);
		showTut.SetActive (false);
		
		Manager.enabled = true;
        retryB.SetActive(true);
        pauseB.SetActive(true);
        hintB.SetActive(true);
        Timer.SetActive(true);


        TutorialShow.OnTutorialShowing = false;
    }

    /// <summary>
    /// Shows both chair texts; the wait coroutine hides them after two scaled seconds.
    /// </summary>
    public void showChairText()
    {
        chairText .SetActive(true);
        chairText1 .SetActive(true);
        StartCoroutine("wait");
    }


    IEnumerator wait()
    {

        yield return new WaitForSeconds(2f);
        chairText .SetActive(false);
        chairText1 .SetActive(false);
    }



    /// <summary>
    /// The two-second wait uses scaled time, so it runs before the freeze that follows it.
    /// </summary>
    IEnumerator showhelp1()
    {

        yield return new WaitForSeconds(2f);
        Time.timeScale = 0f;
        welcometut.SetActive(true);
        topbar.SetActive(true);
        retryB.SetActive(false);
        pauseB.SetActive(false);
        hintB.SetActive(false);
        Timer.SetActive(false);
    }
}
