using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class thisIsDhouse : MonoBehaviour
{
    public static bool itsLvlDhouse;

    // Start is called before the first frame update
    void Start()
    {
        itsLvlDhouse = true;
    }
}
