/*
 * Pauses the scene two seconds after start to show a welcome tutorial. It resumes the scene when
 * hideWelcometut is called, which enables the lvl10 component and the timer, hint, retry and pause
 * UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;

public class CrimeScenePopUP : MonoBehaviour
{


    public GameObject welcometut;
    public lvl10 lvl;
    public GameObject Timerui;
    public GameObject Hintui;
    public GameObject retryui;
    public GameObject pasueui;
    public GameObject Disabler;

    void Start()
    {
        StartCoroutine("showhelp1");

     
    }

    public void hideWelcometut()
    {
        welcometut.SetActive(false);
        Time.timeScale = 1;
        Disabler.SetActive(false);
        lvl.enabled = true;
        Timerui.SetActive(true);
        Hintui.SetActive(true);
        retryui.SetActive(true);
        pasueui.SetActive(true);
    }

    IEnumerator showhelp1()
    {

        // WaitForSeconds counts scaled time, so this delay only elapses while timeScale is above
        // zero.
        yield return new WaitForSeconds(2f);
        Disabler.SetActive(true);
        Time.timeScale = 0f;
        welcometut.SetActive(true);
        TutorialShow.OnTutorialShowing = false;
    }
}
