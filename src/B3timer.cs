/*
 * Shows Bonus3Manager.countdown each frame rounded to a whole number of seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class B3timer : MonoBehaviour
{


    public Text timerText;

    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(Bonus3Manager.countdown);
    }
}
