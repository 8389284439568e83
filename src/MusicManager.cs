/*
 * A persistent manager keyed on the newM tag, which it deactivates; it also deactivates newM4
 * objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour
{
    public static bool found;

    private GameObject newMusic;

    void Awake()
    {
       
            DontDestroyOnLoad(this);
        
    }

    // Update is called once per frame
    void Update()
    {
        if (newMusic = GameObject.FindGameObjectWithTag("newM"))
        {
            newMusic.SetActive(false);
            found = true;
        }
        else if(!found)
        {
            Destroy(gameObject);
        }

       
            if (newMusic = GameObject.FindGameObjectWithTag("newM4"))
            {
            newMusic.SetActive(false);
        }
        else if (newMusic = GameObject.FindGameObjectWithTag("GameController"))
        {
            Destroy(gameObject);                   
        }
    }
}
