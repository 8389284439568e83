using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LVL15_TUT : MonoBehaviour {
	public level2 M_Bombs; //level bomb manager
	public GameObject Retry;
	public GameObject Hint;
	public GameObject Pause;
	public GameObject TUT; //Tutorial canvas
	public GameObject Timer;
	public GameObject Disabler; //clicker disabler canvas
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine (tut_show());
    }
    IEnumerator tut_show(){
	yield return new WaitForSeconds(1);
    Time.timeScale = 0;
    Disabler.SetActive(true);
    TUT.SetActive (true);
    } //show call
    public void Close_TUT(){
    TUT.SetActive (false);
    Time.timeScale = 1;
    Disabler.SetActive(false);
    Retry.SetActive(true);
    Hint.SetActive(true);
    Pause.SetActive(true);
    Timer.SetActive(true);
    M_Bombs.enabled = true; //deactivate/activate tutorial
    }
}
