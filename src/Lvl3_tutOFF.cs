using UnityEngine;

public class Lvl3_tutOFF : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        prop_dustbin.touchedd = false;
        case_touch.close = false;
        case_touch.touchedd = false;
        toool_touch.touchedd = false;
    }
}
