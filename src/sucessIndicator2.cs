using UnityEngine;

public class sucessIndicator2 : MonoBehaviour
{
    public static bool bomb2sucess = false;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            Bomb_Count_Display.Instance.Bomb_Count++;
            bomb2sucess = true;
        }
    }
    
    }
