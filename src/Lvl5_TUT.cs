using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Lvl5_TUT : MonoBehaviour {
	public Lnew2_manager LVL_manager; 
	public GameObject pause, retry, Hint, Timer; //Components
	public GameObject Fan_tut; //TUT canvas
	public GameObject Disabler; //clicker disabler canvas
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine( Tut_Show());
    }
    IEnumerator Tut_Show(){{
		yield return new WaitForSeconds(1);

		Disabler.SetActive(true);
		Time.timeScale = 0;
		Fan_tut.SetActive(true);
    }
  }//Show call
   public void Close_TUT(){
   Fan_tut.SetActive(false);
   Time.timeScale = 1;
		Disabler.SetActive(false);
       LVL_manager.enabled=true;
       pause.SetActive(true);
       retry.SetActive(true);
		Hint.SetActive(true);
       Timer.SetActive(true); //deactivate/activate TUT
   }
}
