/*
 * Shows Lvl26Manager.countdown rounded to a whole number, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl26Timer : MonoBehaviour {
    public Text timerText;
    void Update()
    {
        timerText.text = "" + Mathf.Round(Lvl26Manager.countdown);
    }
}
