/*
 * Sets a static two-bomb-level flag on Start; nothing here ever clears it.
 */
using UnityEngine;

public class twoBnotify : MonoBehaviour
{
    public static bool IsTwoBombsLevel;
    private void Start()
    {
        IsTwoBombsLevel = true;



    }
}
