/*
 * Counts taps whose ray first hits a Player-tagged collider and logs the running total.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    /// <summary>
    /// This field is separate from Input.touchCount and persists for the component's lifetime.
    /// </summary>
    int touchCount;

    private void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                //perform raycast
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("Player"))
                    {
                        Debug.Log("shelf opened");
                        // Increments only on the first finger's press, so one tap adds one.
                        touchCount++;
                        Debug.Log(" touch count is " + touchCount);
                    }
                }
            }
        }
    }
}
