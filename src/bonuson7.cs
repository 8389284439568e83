/*
 * Gates a bonus scene behind a one-time payment of two collected items. Paying now, or having paid
 * before, loads scene 10. Closing the popup loads scene 11, and a short balance shows a failure
 * panel. Each load shows a bar, waits five seconds, then loads asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class bonuson7 : MonoBehaviour
{
    public GameObject bonusPop;
    public GameObject failed;
    public GameObject loadingBar;

    public Slider slider;
    bool loadingDone;
    AsyncOperation operation;
    public GameObject win;
    
    public void lvl8()
    {
        if (rotateCollectible.rikasCollected >= 2)
        {
            // For example, 5 collected becomes 3 and is saved under "RikaSaved". With 1 collected,
            // nothing is spent.
            rotateCollectible.rikasCollected -= 2;
            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
            PlayerPrefs.SetInt("paidforBonus", 1);
            PlayerPrefs.Save();
            bonusPop.SetActive(false);

            StartCoroutine(loadLvl(10));
           
        }
        else
        {
            bonusPop.SetActive(false);
            failed.SetActive(true);
        }
    }

    public void BonusPopUp()
    {
        win.SetActive(false);
        sucessIndicator.instance.bomb1sucess = false;
        // GetInt returns 0 for a missing key, so the popup shows until a payment sets the key to
        // 1.
        if (PlayerPrefs.GetInt("paidforBonus") != 1)
        {

            bonusPop.SetActive(true);
            
            win.SetActive(false);
           
        }
        else { StartCoroutine(loadLvl(10)); }
    }
   public void CloseBonusPopup()
    {
        StartCoroutine(loadLvl(11));
    }

    public void closefailed()
    {
        failed.SetActive(false);
        win.SetActive(true);
    }

    IEnumerator loadLvl(int sceneIndex)
    {
        loadingBar.SetActive(true);
        yield return new WaitForSeconds(5);

        operation = SceneManager.LoadSceneAsync(sceneIndex);
        while (!operation.isDone)
        {
            // Async progress stops at 0.9 until the scene activates, so dividing by 0.9 maps it
            // onto 0–1. For example, 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = progress;
            loadingDone = true;
            yield return null;
        }

    }
}
