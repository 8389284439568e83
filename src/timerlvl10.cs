/*
 * Each frame shows lvl10's shared countdown, rounded to a whole number, in a UI text; 4.6 shows 5.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class timerlvl10 : MonoBehaviour
{
    public Text timerText;
    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(lvl10.countdown);
    }
}
