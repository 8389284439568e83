/*
 * Toggles the Iswar9 animator bool on taps whose ray hits a collider tagged table2. The first tap
 * opens it. Wait sets doorTouched after 0.05 s, and the next tap closes it. This file has no UI
 * filter, no sound and no auto-close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class table9_touch : MonoBehaviour
{
    public Animator anim;
    public bool doorTouched;

    // Update is called once per frame
    void Update()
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
                    // Opening runs first, and doorTouched is still false on the opening tap
                    // because Wait has not yet fired.
                    if (hit.collider.CompareTag("table2"))
                    {
                        Debug.Log("shelf opened");
                        anim.SetBool("Iswar9", true);
                        StartCoroutine("Wait", 1);
                    }

                    //switch back
                    if (hit.collider.CompareTag("table2") && doorTouched)
                    {
                        doorTouched = false;
                        anim.SetBool("Iswar9", false);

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
        // Clears doorTouched after the same delay Wait uses.
        doorTouched = false;

    }
}
