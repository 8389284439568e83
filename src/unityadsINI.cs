/*
 * Initializes Unity Ads in test mode with the given game id when this object starts.
 */
using UnityEngine;

public class unityadsINI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        string gameid = "YOUR_UNITY_ADS_GAME_ID";
        UnityEngine.Advertisements.Advertisement.Initialize(gameid, true);

    }
}
