using UnityEngine;
using UnityEngine.UI;

public class L24Timer : MonoBehaviour
{
    public Text timerText;

    void Update()
    {
        // Each frame shows the countdown rounded to a whole number, e.g. 3.6 becomes "4".
        timerText.text = "" + Mathf.Round(L24Manager.countdown);
    }
}
