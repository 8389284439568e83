/*
 * Counts each distinct Bomb1 object that enters this trigger and raises a static success flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class sucessIndicator2 : MonoBehaviour
{
    public static bool bomb2sucess = false;
    private HashSet<GameObject> countedBombs = new HashSet<GameObject>();

    void OnTriggerEnter(Collider other)
    {
        // HashSet.Add returns false for an object already counted, so re-entering the trigger, or
        // several colliders on one bomb, add only 1.
        if (other.gameObject.tag == "Bomb1" && countedBombs.Add(other.gameObject))
        {
            Bomb_Count_Display.Instance.Bomb_Count++;
            bomb2sucess = true;
        }
    }
    
    }
