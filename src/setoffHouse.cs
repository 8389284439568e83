using UnityEngine;

public class setoffHouse : MonoBehaviour
{
    // The upper floor that the level hides, and shows again on a retry.
    public GameObject topHouse;
}
