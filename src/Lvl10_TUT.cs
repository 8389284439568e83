/*
 * Pauses the game one second after start and shows a tutorial canvas. Close_Tut hides it, returns
 * time to normal speed, shows the pause, hint, retry, timer and Rikas_set objects, and enables the
 * level2 manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Lvl10_TUT : MonoBehaviour {
	public level2 Manager; 
	public GameObject pause, Hint, Retry, Timer, Rikas_set;//Level components
	public GameObject TUT;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine (TUT_gg());
    }
    IEnumerator TUT_gg(){
    // This is a scaled wait, so it runs out before time is frozen on the next line.
    yield return new WaitForSeconds(1);
    Time.timeScale = 0;
    TUT.SetActive(true);
    }//Tutorial show
    public void Close_Tut(){
    TUT.SetActive(false);
    Time.timeScale =1;
    pause.SetActive(true);
    Hint.SetActive(true);
    Retry.SetActive(true);
    Timer.SetActive(true);
    Rikas_set.SetActive(true);
    Manager.enabled = true; //Deactivate/Activate Tutorial
    }
}
