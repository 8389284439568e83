/*
 * Each frame looks up the bomb by the exact name in Bombname and places my at its position minus
 * length on y. For example, a bomb at (2, 5, 0) with length 1.5 puts my at (2, 3.5, 0). With no
 * match, my is not moved.
 */
using UnityEngine;

public class BombSpotlvl13 : MonoBehaviour
{
    Transform Bomb;
    public Transform my;


   
    public float length;
    public string Bombname;


    private void Update()
    {
        GameObject bombObject = GameObject.Find(Bombname);
       

        if (bombObject == null)
        {
            return;

        }
        Bomb = bombObject.transform;
        my.transform.position = new Vector3(Bomb.transform.position.x, Bomb.transform.position.y - length, Bomb.transform.position.z);
        
    }

   
}
