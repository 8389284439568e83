/*
 * Shows LVL32_Managere.countdown rounded to a whole number, refreshed each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LVL32_Timer : MonoBehaviour {

    public Text timerText;
    void Update()
    {

        timerText.text = string.Empty + Mathf.Round(LVL32_Managere.countdown);
    }

}
