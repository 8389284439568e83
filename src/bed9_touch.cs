/*
 * Opens with a tap on a Bed-tagged collider by setting the Isbed9 animator bool, and closes with
 * the following tap. The open branch logs a message and schedules doorTouched to become true after
 * 0.05 s. The close branch needs that flag, clears it and resets the bool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bed9_touch : MonoBehaviour
{
     public Animator anim;

     public bool doorTouched;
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
                    if (hit.collider.CompareTag("Bed"))
                    {
                        Debug.Log("shelf opened");
                        anim.SetBool("Isbed9", true);

                        StartCoroutine("Wait", 1);
                    }

                    // On a closing tap the open branch has run first, so the bool goes true then
                    // false within one frame, and false is what remains.
                    if (hit.collider.CompareTag("Bed") && doorTouched == true)
                    {
                        doorTouched = false;
                        anim.SetBool("Isbed9", false);

                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = true;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = false;
    }
}
