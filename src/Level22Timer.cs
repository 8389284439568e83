/*
 * Writes Level22Manager.countdown, rounded to the nearest whole number, into the text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level22Timer : MonoBehaviour
{
    public Text timerText;

    void Update()
    {
            timerText.text = "" + Mathf.Round(Level22Manager.countdown);
        
    }
}
