/*
 * Each frame shows ThreeBM1's shared countdown, rounded to a whole number, in a UI text; 4.6 shows
 * 5.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TimerThree1 : MonoBehaviour
{
    public Text timerText;
    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(ThreeBM1.countdown);
    }
}
