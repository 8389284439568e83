/*
 * Runs the level-six welcome tutorial. Start hides the HUD, and two scaled seconds later showhelp1
 * shows the Disc and welcome panel, disables the listed object scripts and stops time.
 * hideWelcometut reverses all of it and also enables the L6Manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;


public class LevelTut : MonoBehaviour
{
    public GameObject welcometut;

    public L6Manager lvl;

    public GameObject Timerui;
    public GameObject Hintui;
    public GameObject retryui;
	public GameObject pasueui;

	public GameObject Disc;


	public L6lamp Lamp;
	public L6fridge Fridge;
	public L6fan1 Fan1;
	public L6fan2 Fan2;
	public L6sofa Sofa;
	public L6chair Chair;
	public case_touch Locker;
	public L6wardrobe Wardrobe;



    void Start()
    {

    	Timerui.SetActive(false);
    	Hintui.SetActive(false);
    	retryui.SetActive(false);
    	pasueui.SetActive(false);

        StartCoroutine("showhelp1");
    }

    public void hideWelcometut()
    {
    
            lvl.enabled = true;
  		welcometut.SetActive(false);
			
			
			// Time must resume here, because showhelp1 set it to 0.
			Time.timeScale = 1;

			
			


			Wardrobe.enabled = true;
			Locker.enabled = true;
			Chair.enabled = true;
			Sofa.enabled = true;
			Fan2.enabled = true;
			Fan1.enabled = true;
			Fridge.enabled = true;
			Lamp.enabled = true;
  					Disc.SetActive(false);


			Timerui.SetActive(true);
			Hintui.SetActive(true);
			retryui.SetActive(true);
			pasueui.SetActive(true);

		

    }



    IEnumerator showhelp1()
    {

    	// These are scaled seconds, so this delay only finishes while Time.timeScale is above 0.
    	yield return new WaitForSeconds(2);
  		Disc.SetActive(true);

  			
			Wardrobe.enabled = false;
			Locker.enabled = false;
			Chair.enabled = false;
			Sofa.enabled = false;
			Fan2.enabled = false;
			Fan1.enabled = false;
			Fridge.enabled = false;
			Lamp.enabled = false;

		Time.timeScale = 0;
        welcometut.SetActive(true);
        // TutorialShow.OnTutorialShowing is cleared once the welcome panel is up.
        TutorialShow.OnTutorialShowing = false;
    }
}
