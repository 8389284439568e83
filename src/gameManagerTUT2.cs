/*
 * Two seconds after start, freezes time and shows a welcome panel plus the Disabler object.
 * hideWelcometut closes them, restores time scale 1, enables the level2 component and shows the
 * timer, hint, retry and pause UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gameManagerTUT2 : MonoBehaviour {

   
    public GameObject welcometut;
    public level2 lvl;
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
        lvl.enabled = true;
        welcometut.SetActive(false);
        Time.timeScale = 1f;
        Disabler.SetActive(false);
        Timerui.SetActive(true);
        Hintui.SetActive(true);
        retryui.SetActive(true);
        pasueui.SetActive(true);
    }


    IEnumerator showhelp1()
    {

        yield return new WaitForSeconds(2f);
        Disabler.SetActive(true);
        Time.timeScale = 0f;
        welcometut.SetActive(true);
        // Clears the static tutorial flag even though the welcome panel is now showing.
        TutorialShow.OnTutorialShowing = false;
    }


}
