/*
 * Shows Level4Manager.countdown rounded to the nearest whole number each frame. Halves go to the
 * even neighbour, so 2.5 shows as 2.
 */
using UnityEngine;
using UnityEngine.UI;

//MAINTAINS THE COUNTDOWN TIMER

public class Lvl4timer : MonoBehaviour
{
    public Text timerText;

    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(Level4Manager.countdown);
    }
}
