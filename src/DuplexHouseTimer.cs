/*
 * Shows DuplexHouseManager.countdown in timerText every frame, rounded to the nearest whole
 * number, so 12.6 appears as "13".
 */
using UnityEngine;
using UnityEngine.UI;

public class DuplexHouseTimer : MonoBehaviour
{
    public Text timerText;

    void Update()
    {
        timerText.text = "" + Mathf.Round(DuplexHouseManager.countdown);
    }
}
