/*
 * Each frame shows FunlvlManager's shared countdown, rounded to a whole number, in a UI text; 4.6
 * shows 5.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class timerfun : MonoBehaviour
{
    public Text timerText;
    void Update()
    {
        timerText.text = string.Empty + Mathf.Round(FunlvlManager.countdown);
    }
}
