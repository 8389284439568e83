/*
 * On the first frame of a new touch, casts a ray from the main camera through the first finger
 * and, on hitting a b1-tagged collider, sets the Isb1 animator bool.
 */
using UnityEngine;

public class b1_touch : MonoBehaviour
{
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("b1"))
                    {
                        // Only ever set true here; this script never resets it.
                        GetComponent<Animator>().SetBool("Isb1", true);
                    }
                }
            }
        }
    }
}
