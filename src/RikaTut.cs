/*
 * Sets the static rikatouc flag once the bomb enters this object's trigger; this class never
 * clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class RikaTut : MonoBehaviour
{

    public static bool rikatouc;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        { rikatouc = true; }

    }
}
