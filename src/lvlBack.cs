/*
 * Escape, Unity's Android back key, calls Unpause on the level2 singleton.
 */
using UnityEngine;

public class lvlBack : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            level2.instance.Unpause();
        }
    }
}
