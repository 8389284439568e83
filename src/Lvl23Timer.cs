using UnityEngine;
using UnityEngine.UI;

public class Lvl23Timer : MonoBehaviour {

	// Create a public variable for text field
	public Text timerText;



	// NON Monobehavior methods 
	void Update () 
	{
		timerText.text = string.Empty + Mathf.Round (Level23Manager.countdown);
	}

}
