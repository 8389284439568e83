/*
 * Each frame shows Lnew4_Manager.countdown rounded to the nearest whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lnew4_Timer : MonoBehaviour
{

    public Text timerText;


    void Update()
    {

        timerText.text = "" + Mathf.Round(Lnew4_Manager.countdown);
    }

}
