/*
 * Does nothing: Start and Update are both empty.
 */
using UnityEngine;

public class Hr2_TimeCheck : MonoBehaviour
{
    void Start()
    {
        
    }
    void Update()
    {
        
    }
}
