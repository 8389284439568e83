/*
 * Persists across scene loads and deactivates active newM6-tagged objects; it destroys itself when
 * none was ever found or a GameController object exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class musicM_6 : MonoBehaviour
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
        // Assigning inside the condition relies on Unity objects converting to false when the
        // search returns null.
        if (newMusic = GameObject.FindGameObjectWithTag("newM6"))
        {
            newMusic.SetActive(false);
            found = true;
        }
        else if (!found)
        {
            Destroy(gameObject);
        }

        if (newMusic = GameObject.FindGameObjectWithTag("GameController"))
        {
            Destroy(gameObject);
        }
    }
}
