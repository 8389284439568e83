/*
 * Shows a tutorial one second after the level starts, freezing time and blocking touches.
 * Close_TUT then restores time, shows the HUD buttons and timer, and enables the level2 manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LVL12_TUT : MonoBehaviour {
	public level2 Manager; 
	public GameObject Pause, Retry, Hint, Timer; //Components
	public GameObject Easter_TUT; //Tutorial Canvas
	public GameObject TouchDisabler; //touch pressed disabler
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine (TUT());
    }
    IEnumerator TUT(){
	// This wait uses scaled time, so it must come before timeScale is set to 0 or it would never
	// end.
	yield return new WaitForSeconds(1);
    TouchDisabler.SetActive(true);
    Time.timeScale = 0;
    Easter_TUT.SetActive(true);
    }
    public void Close_TUT(){
    Easter_TUT.SetActive(false);
    Time.timeScale = 1;
    TouchDisabler.SetActive(false);
    Pause.SetActive(true);
    Hint.SetActive(true);
    Retry.SetActive(true);
    Timer.SetActive(true);
    Manager.enabled = true; //disable/enable tutorial
    }
}
