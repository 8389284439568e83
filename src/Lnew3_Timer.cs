/*
 * Shows the level countdown rounded to the nearest whole number each frame; for example 12.6 shows
 * as 13.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lnew3_Timer : MonoBehaviour {
    

    public Text timerText;
void Update () {
		timerText.text = string.Empty + Mathf.Round(Lnew3_Manager.countdown);
	}
}
