/*
 * When the first touch of a gesture raycasts onto a collider tagged with taag, the animator's
 * Isrf1 bool turns on, and the wait coroutine turns it off two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class magnetRika : MonoBehaviour
{
    public string taag;
    public Animator anim;

    // Update is called once per frame
    void Update()
    {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit rayHit;

                    // Only the nearest collider along the ray is tested, so an object in front of
                    // the tagged one blocks the tap.
                    if (Physics.Raycast(ray, out rayHit))
                    {
                        if (rayHit.collider.CompareTag(taag))
                        {
                        anim.SetBool("Isrf1", true);
                        StartCoroutine("wait", 1);
                        }


                    }
                }
            }
        }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2.00f);
        anim.SetBool("Isrf1", false);
    }

}
