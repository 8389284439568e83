using UnityEngine;

public class rate16 : MonoBehaviour
{
    public static bool lvl16;

    public static bool Islvl16;

    // lvl9, which runs this level and the two-bomb level, reads it in Start to pick the library's
    // rating: it is set before any Start and cleared when the library is left.
    void Awake()
    {
        Islvl16 = true;
    }

    void OnDestroy()
    {
        Islvl16 = false;
    }

    // Use this for initialization
    void Start()
    {
        lvl16 = true;
        rate1.lvl1 = false;
        rate2.lvl2 = false;
        rate3.lvl3 = false;
        rate4.lvl4 = false;
        rate5.lvl5 = false;
        rate6.lvl6 = false;
        rate7.lvl7 = false;
        rate8.lvl8 = false;
        rate9.lvl9 = false;
        rate10.lvl10 = false;
        rate11.lvl11 = false;
        rate12.lvl12 = false;
        rate13.lvl13 = false;
        rate14.lvl14 = false;
        rate15.lvl15 = false;
        rate17.lvl17 = false;
    }
}
