/*
 * On the Escape key, which Unity also raises for the Android back button, shows lvl1 and hides
 * both this object and exitpop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class back2lvl1 : MonoBehaviour
{
    public GameObject lvl1;
    public GameObject exitpop;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            lvl1.SetActive(true);
            gameObject.SetActive(false);
            exitpop.SetActive(false);
        }
    }
}
