using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class thisIsGarage : MonoBehaviour
{
    public static bool IsGarage;
    // Start is called before the first frame update
    void Start()
    {
        IsGarage = true;
    }
 
}
