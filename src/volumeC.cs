/*
 * Keeps the master volume slider and AudioListener.volume in step and saves the value in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class volumeC : MonoBehaviour
{
    public Slider volume;
    void Start()
    {


       // Until vChanged has run once, touched is unset and the slider starts at 0.85.
       if (PlayerPrefs.GetInt("touched") != 1)

        {


            volume.value = 0.85f;
        }

        else
        {

            AudioListener.volume = PlayerPrefs.GetFloat("masterVolume");
            volume.value = PlayerPrefs.GetFloat("masterVolume");
        }



    }


    public void vChanged()
    {

        AudioListener.volume = volume.value;
        PlayerPrefs.SetFloat("masterVolume", volume.value);
        PlayerPrefs.SetInt("touched", 1);

    }
}
