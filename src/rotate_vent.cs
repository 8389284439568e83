/*
 * Spins three objects about their local z axis by a fixed angle every frame, so speed depends on
 * frame rate: a rotateSpeed1 of 2 at 60 fps gives 120 degrees per second.
 */
using UnityEngine;

public class rotate_vent : MonoBehaviour {
    public float rotateSpeed1;
    public float rotateSpeed2;
    public float rotateSpeed3;
    public GameObject one;
    public GameObject two;
    public GameObject three;



    void Update()
    {
      one.transform.Rotate(0, 0, 1 * rotateSpeed1);
      two.transform.Rotate(0, 0, 1 * rotateSpeed2);
      three.transform.Rotate(0, 0, 1 * rotateSpeed3);
    }

}
