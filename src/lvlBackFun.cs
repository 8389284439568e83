/*
 * Escape, Unity's Android back key, calls Unpause on the FunlvlManager singleton.
 */
using UnityEngine;

public class lvlBackFun : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            FunlvlManager.instance.Unpause();
        }
    }
}
