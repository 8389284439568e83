/*
 * Publishes itself as a static instance at start and writes Bomb_Count once into the NumberOfBombs
 * text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bomb_Count_Display : MonoBehaviour
{
    public static Bomb_Count_Display Instance;
    [Header("BombCount")]
    public int Bomb_Count;
    public int OriginalCount;
    public Text NumberOfBombs;

    // Use this for initialization
    void Start()
    {
        Instance = this;
        NumberOfBombs.text = string.Empty + Bomb_Count;

    }

}
