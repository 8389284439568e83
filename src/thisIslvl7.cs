using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class thisIslvl7 : MonoBehaviour
{
    public static bool itsLvl7;
    // Start is called before the first frame update
    void Start()
    {
        itsLvl7 = true;
    }
}
