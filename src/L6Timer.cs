/*
 * Writes the level countdown, rounded to the nearest whole number, into a text field every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class L6Timer : MonoBehaviour {
		public Text timerText;
		void Update () {
				timerText.text = string.Empty + Mathf.Round(L6Manager.countdown);
		}
}
