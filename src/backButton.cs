/*
 * Checks each frame for the Escape key, but the branch it guards is empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backButton : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
    }
}
