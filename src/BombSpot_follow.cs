/*
 * Every frame finds the first object tagged Bomb1 and puts my directly under it, length units
 * lower on y with x and z copied. With no such bomb, my stays where it is.
 */
using UnityEngine;

public class BombSpot_follow : MonoBehaviour
{
    Transform Bomb;
    public Transform my;

    public float length;
    public static bool StartChecking;

    private void Update()
    {
        GameObject bombObject = GameObject.FindGameObjectWithTag("Bomb1");

        if (bombObject == null)
        {
            return;

        }
        Bomb = bombObject.transform;
        my.transform.position = new Vector3(Bomb.transform.position.x, Bomb.transform.position.y - length, Bomb.transform.position.z);
    }
}
