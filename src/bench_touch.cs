/*
 * Pulses the Isbench animator bool on a tap of a Bench-tagged collider. The bool goes true, then
 * back to false 0.02 s later, so each tap only briefly raises it rather than toggling it. The
 * animator is disabled each frame while blast.hasHouseExploded is set, which Start first clears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bench_touch : MonoBehaviour
{
     public bool doorTouched;
     public Animator anim;

    void Start()
    {
        blast.hasHouseExploded = false;
    }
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
                    if (hit.collider.CompareTag("Bench"))
                    {
                        anim.SetBool("Isbench", true);
                        StartCoroutine("Wait", 1);
                    }
                }
            }
        }
        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
        }
        else
        {
            anim.enabled = true;
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        anim.SetBool("Isbench", false);
    }
}
