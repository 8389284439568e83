using UnityEngine;
using UnityEngine.UI;

public class Lnew6_Timer : MonoBehaviour
{
	public Text timerText;

    // Update is called once per frame
    void Update()
    {
        
        timerText.text = string.Empty + Mathf.Round (Lnew6_Manager.countdown);
    }
}
