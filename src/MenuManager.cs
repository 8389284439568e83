using UnityEngine;

public class MenuManager : MonoBehaviour
{
    // The main menu's manager, enabled by thisIsmainM.
    void Start()
    {
        // Loads the saved collectible count into the shared static counter, as every level manager
        // does, so that a reward claimed in the menu adds to the saved balance.
        rotateCollectible.rikasCollected = PlayerPrefs.GetInt("RikaSaved");
    }
}
