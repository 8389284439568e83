/*
 * Each frame, writes the shared countdown, rounded to a whole number, into the timer text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lnew1_Timer : MonoBehaviour
{
    public Text timerText;
    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(Lnew1_Manager.countdown);
    }
}
