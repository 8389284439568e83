/*
 * Raises a static flag at start that other scripts can read as the main-menu marker.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class thisIsMM : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene loads.
    /// </summary>
    public static bool thisIsmainmenu;
    void Start()
    {
        thisIsmainmenu = true;
    }

}
