/*
 * Writes Librarymanager's shared countdown into timerText every frame, rounded to a whole number;
 * for example, 4.6 shows as 5.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LibraryTimemanager : MonoBehaviour
{
    public Text timerText;
    private void Update()
    {
        timerText.text = "" + Mathf.Round(Librarymanager.countdown);
    }
}
