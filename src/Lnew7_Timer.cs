/*
 * Shows Lnew7_Manager.countdown rounded to the nearest whole number each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lnew7_Timer : MonoBehaviour
{
	public Text timerText;

	void Update()
	{
		timerText.text = string.Empty + Mathf.Round(Lnew7_Manager.countdown);
	}
}
