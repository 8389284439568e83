/*
 * Raises a public flag when the component starts; nothing here ever clears it.
 */
using UnityEngine;

public class ahcvmntTripleTrble : MonoBehaviour
{
    public bool thisIslvl13;
    void Start()
    {
        thisIslvl13 = true;
    }
}
