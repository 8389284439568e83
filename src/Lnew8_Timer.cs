/*
 * Shows Lnew8_Manager.countdown each frame rounded to a whole number, so 4.6 displays as 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lnew8_Timer : MonoBehaviour {

    public Text timerText;

    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(Lnew8_Manager.countdown);
    }
}
