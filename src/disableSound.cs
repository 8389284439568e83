using UnityEngine;

public class disableSound : MonoBehaviour
{
    public AudioSource music;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
