/*
 * Escape, Unity's Android back key, calls Unpause on the lvl10 singleton.
 */
using UnityEngine;

public class lvlBack9 : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            lvl10.instance.Unpause();
        }
    }
}
