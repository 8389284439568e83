using UnityEngine;

public class rikaCollect : MonoBehaviour
{
    // The PlayerPrefs key of one pickup: rotateCollectible hides the pickup once it reads 1.
    public string rikaName;

    // On the pickup beside its rotateCollectible: the bomb that takes it saves its key.
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            PlayerPrefs.SetInt(rikaName, 1);
        }
    }
}
