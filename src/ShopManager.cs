using UnityEngine;

public class ShopManager : MonoBehaviour
{
    public static ShopManager instance = null;
    // Rika spent in the shop and on power-ups; the power managers add to it and save it as "RikaSpent".
    public static int rikaS_Count;

    [Header("Bomb shop panels")]
    public GameObject bombShop;
    public GameObject bombShopN;
    public GameObject bombShopL;
    // Set while the grenade's rewarded ad is open, so the level does not pause over it.
    public bool GranadaAdClicked;

    void Awake()
    {
        instance = this;
        // Loaded from the key its callers save it under, so a spent count survives a restart.
        rikaS_Count = PlayerPrefs.GetInt("RikaSpent");
    }
}
