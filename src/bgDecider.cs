/*
 * Deactivates the first music object, then activates one picked at random from musics, which must
 * hold at least one entry.
 */
using UnityEngine;

public class bgDecider : MonoBehaviour
{
    [Header ("Musics")]
    public GameObject[] musics;
    private int currentMusic;
    // Start is called before the first frame update
    void Start()
    {
       int x = Random.Range(0, musics.Length);
       musics [currentMusic].SetActive(false);
        currentMusic = x;
        musics [currentMusic].SetActive(true);
    }
}
