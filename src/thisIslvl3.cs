using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class thisIslvl3 : MonoBehaviour
{
    public static bool lvl3;

    // Start is called before the first frame update
    void Start()
    {
        lvl3 = true;
    }

}
