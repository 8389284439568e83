/*
 * Persists across scene loads and deactivates any active object tagged newM4; it destroys itself
 * if no such object was ever found or a GameController object appears.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class musicM_3 : MonoBehaviour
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
        if (newMusic = GameObject.FindGameObjectWithTag("newM4"))
        {
            newMusic.SetActive(false);
            // found is static, so it stays true after the tagged object is deactivated and the tag
            // search no longer returns it.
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
