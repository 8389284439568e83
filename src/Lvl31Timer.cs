using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Lvl31Timer : MonoBehaviour
{
	public Text timerText;

	// Update is called once per frame
	void Update()
	{
		timerText.text = "" + Mathf.Round(Lvl31Manager.countdown);

	}


}
