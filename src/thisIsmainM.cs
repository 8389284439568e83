/*
 * Registers itself as the static instance in Awake and enables the referenced MenuManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class thisIsmainM : MonoBehaviour
{
    public static thisIsmainM instance = null;
    public bool mainmenu;
    public MenuManager mm;

    void Awake()
    {
        // The most recently awakened copy wins. mm must be assigned, or the next line throws.
        instance = this;
        mm.enabled = true;

    }
    // Start is called before the first frame update
    private void Start()
    {
        mainmenu = true;
    }
}
