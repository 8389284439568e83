/*
 * On Escape, brings back the mm object and hides this object along with the six other panels it
 * references.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backButtonmm : MonoBehaviour
{
    public GameObject mm;
    public GameObject shop;
    public GameObject help;
    public GameObject credits;
    public GameObject noads;
    public GameObject settings;
    public GameObject exitPop;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            mm.SetActive(true);
            // Deactivating this object does not end the current call, so the panels below are
            // still hidden in this same frame.
            gameObject.SetActive(false);
            shop.SetActive(false);
            help.SetActive(false);
            credits.SetActive(false);
            noads.SetActive(false);
            settings.SetActive(false);
            exitPop.SetActive(false);
        }
    }
}
