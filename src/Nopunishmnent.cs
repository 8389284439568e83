using UnityEngine;

public class Nopunishmnent : MonoBehaviour
{
    public bool Nopunish;
 
    public static Nopunishmnent instance;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        Nopunish = true;
    }
}
