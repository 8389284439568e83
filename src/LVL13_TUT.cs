/*
 * Follows the level 12 tutorial pattern without a touch blocker: after a one-second wait, time
 * stops and the tutorial shows. Close_TUT brings back time, the HUD, the Rikas_set object and the
 * lvl10 manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LVL13_TUT : MonoBehaviour {
	public lvl10 Manager; 
	public GameObject Pause,Retry,Hint,Rikas_set,timer; //Components
	public GameObject TUT; //Tutorial canvas
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine (TUT_show());
    }
    IEnumerator TUT_show(){
	yield return new WaitForSeconds(1);
    Time.timeScale = 0;
    TUT.SetActive(true);
    }
    public void Close_TUT(){
    TUT.SetActive(false);
    // Time has to be restarted here because nothing else in this class sets timeScale back to 1.
    Time.timeScale = 1;
    Pause.SetActive(true);
    Retry.SetActive(true);
    Hint.SetActive(true);
    Rikas_set.SetActive(true);
    timer.SetActive(true);
    Manager.enabled = true; //Disale/Enable Tutorial
    }
}
