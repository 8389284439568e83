using UnityEngine;
using UnityEngine.UI;
public class Lnew2_Timer : MonoBehaviour {
	
	public Text timerText;

	// Update is called once per frame
	void Update ()
	{
		timerText.text = string.Empty + Mathf.Round (Lnew2_manager.countdown);
	}
}
