using UnityEngine;
using UnityEngine.UI;

public class Lvl27Timer : MonoBehaviour {

	public Text timerText;

	// Update is called once per frame
	void Update () {

	


        timerText.text = string.Empty + Mathf.Round(Lvl27Manager.countdown);



}}
