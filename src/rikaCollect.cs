using UnityEngine;

public class rikaCollect : MonoBehaviour
{
    // The PlayerPrefs key of one pickup: rotateCollectible hides the pickup once it reads 1.
    public string rikaName;
}
