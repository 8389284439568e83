/*
 * Opens a small door made of two animators with one tap on a collider tagged SmallDoor, and closes
 * it with the next tap. There is no sound and no timed close, so the door stays open until tapped
 * again. Both animators freeze while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;


public class smallT_touch : MonoBehaviour

{
    /// <summary>
    /// Static, so every smallT_touch in the scene shares one open state, and a tap handled by one
    /// instance affects how the others treat the next tap.
    /// </summary>
    public static bool doorTouched;
    public Animator anim;
    public Animator anim2;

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

                Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit raycastHit;

                if (Physics.Raycast(raycast, out raycastHit))

                {

                    if (raycastHit.collider.CompareTag("SmallDoor"))

                    {
                        anim.SetBool("Isdoor1", true);
                        anim2.SetBool("Isdoor1", true);
                        // doorTouched turns true only after 0.02 s, so the branch below doesn't
                        // close the door in the same frame it opened.
                        StartCoroutine("Wait", 1);
                    }

                    if (raycastHit.collider.CompareTag("SmallDoor") && doorTouched == true)

                    {

                        doorTouched = false;
                        anim.SetBool("Isdoor1", false);
                        anim2.SetBool("Isdoor1", false);
                        StartCoroutine("Wait2", 1);
                    }
                }

            }

        }

        // The two animators are always enabled or disabled together.
        if (blast.hasHouseExploded == true)

        {

            anim.enabled = false;
            anim2.enabled = false;

        }

        else

        {

            anim.enabled = true;
            anim2.enabled = true;

        }

    }

    IEnumerator Wait()

    {

        yield return new WaitForSeconds(0.02f);

        doorTouched = true;

    }


    IEnumerator Wait2()

    {

        yield return new WaitForSeconds(0.02f);

        doorTouched = false;

    }
}
