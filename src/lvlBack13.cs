/*
 * Escape, Unity's Android back key, calls Unpause on the ThreeBM1 singleton.
 */
using UnityEngine;

public class lvlBack13 : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            ThreeBM1.instance.Unpause();
        }
    }
}
