/*
 * Uses the same persistence scheme keyed on the newM5 tag and also deactivates active newM6
 * objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class musicM_5 : MonoBehaviour
{
    public static bool found;

    private GameObject newMusic;

    void Awake()                                  
    {

        DontDestroyOnLoad(this);
        // Clearing these static flags makes MusicManager and musicM_3 destroy themselves on their
        // next Update unless their own tag search succeeds that frame.
        MusicManager.found = false;
        musicM_3.found = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (newMusic = GameObject.FindGameObjectWithTag("newM5"))
        {
            newMusic.SetActive(false);
            found = true;
        }
        else if (!found)
        {
            Destroy(gameObject);
        }
        if (newMusic = GameObject.FindGameObjectWithTag("newM6"))
        {
            newMusic.SetActive(false);
        }
        if (newMusic = GameObject.FindGameObjectWithTag("GameController"))
        {
           Destroy(gameObject);
        }
    }
}
