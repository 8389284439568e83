/*
 * Shows the shared countdown rounded to a whole number each frame; for example, 4.6 shows as 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerSuperMarket : MonoBehaviour
{
    public Text timerText;

    void Update()
    {
        timerText.text = "" + Mathf.Round(SupermarketManager.countdown);
    }
}
