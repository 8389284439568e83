/*
 * Escape, Unity's Android back key, calls Unpause on the lvl9 singleton.
 */
using UnityEngine;

public class lvlBack11 : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            lvl9.instance.Unpause();
        }
    }
}
