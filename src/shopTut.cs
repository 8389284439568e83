/*
 * Runs a one-off shop tutorial. One second after the scene starts, it pauses time and shows the
 * tutorial panel. OpenBombShop then swaps that panel for the shop with its buy, select and next
 * buttons locked. CloseShopTut unpauses, unlocks them, turns the HUD objects on and enables the
 * Level4Manager. The two calls are meant to come in that order, since CloseShopTut is the only
 * place here that sets Time.timeScale back to 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

public class shopTut: MonoBehaviour
{
    /// <summary>
    /// Switched on at the end of CloseShopTut.
    /// </summary>
    public Level4Manager lvl4;

    [Header("ShopThings")]
    public GameObject bombtutPanel;
    public GameObject shopPanel;
    public Button nextB;
    public GameObject nextBu;
    public GameObject extraExitB;

    [Header("DisableButtons")]
    public Button buyB1;
    public Button selectB1;
    public Button buyB2;
    public Button selectB2;

    [Header("Disable UI Elements")]
    public GameObject timer;
    public GameObject hintB;
    public GameObject retryB;
    public GameObject pauseB;

    void Start()
    {
        StartCoroutine(nameof(openBombShopTut));
    }

    public void OpenBombShop()
    {
        bombtutPanel.SetActive(false);
        shopPanel.SetActive(true);
        extraExitB.SetActive(true);

        // These buttons stay visible but can't be pressed until CloseShopTut sets them back.
        buyB1.interactable = false;
        buyB2.interactable = false;
        selectB1.interactable = false;
        selectB2.interactable = false;
        nextB.interactable = false;
        nextBu.SetActive(false);
    }

    
 
    public void CloseShopTut()
    {

        Time.timeScale = 1;
        shopPanel.SetActive(false);

        buyB1.interactable = true;
        buyB2.interactable = true;
        selectB1.interactable = true;
        selectB2.interactable = true;
        nextB.interactable = true;
        nextBu.SetActive(true);
        timer.SetActive(true);
        hintB.SetActive(true);
        retryB.SetActive(true);
        pauseB.SetActive(true);
        extraExitB.SetActive(false);

        lvl4.enabled = true;
        if (Social.localUser.authenticated)
        {
            // Reports full progress on an achievement only when the local user is signed in, and
            // the callback ignores whether it succeeded.
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
        }
    }

    IEnumerator openBombShopTut()
    {
        // WaitForSeconds counts scaled time, so this delay only runs out while timeScale is above
        // zero.
        yield return new WaitForSeconds(1);
        Time.timeScale = 0;
        bombtutPanel.SetActive(true);

    }

}
