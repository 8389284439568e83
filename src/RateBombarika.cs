/*
 * Three seconds into the scene, showRate freezes time and hides three gameplay buttons behind the
 * rating panel. RateUs opens the store page and shows the pause panel, leaving time frozen. Later
 * hides the panel, restores the buttons and resumes time.
 */
using UnityEngine;
using System.Collections;

public class RateBombarika : MonoBehaviour
{
    public GameObject ratePanel;
    public GameObject pausePanel;

    [Header("Turnoff Panels")]
    public GameObject rikasB;
    public GameObject hintB;
    public GameObject pauseB;


    void Start ()
    {
        StartCoroutine("showRate");
    }

    public void RateUs()
    {

        Application.OpenURL("market://details?id=" + ""    + "com.evvirio.bombarika");
        ratePanel.SetActive(false);
        pausePanel.SetActive(true);
    }
    public void Later()
    {
        ratePanel.SetActive(false);
        rikasB.SetActive(true);
        hintB.SetActive(true);
        pauseB.SetActive(true);
        Time.timeScale = 1;
    }
    IEnumerator showRate()
    {
        // WaitForSeconds counts scaled time, so the panel only appears if timeScale is above zero
        // here.
        yield return new WaitForSeconds(3);
        ratePanel.SetActive(true);
        rikasB.SetActive(false);
        hintB.SetActive(false);
        pauseB.SetActive(false);
        Time.timeScale = 0;
    }
}
