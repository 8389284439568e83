/*
 * A tap on a door collider not covered by UI opens the door animation and plays a short sound. The
 * door closes by itself after three seconds, and a later tap closes it early. The animator is
 * frozen while blast.hasHouseExploded is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mainDoor : MonoBehaviour           
{
    public bool doorTouched;
    public Animator anim;
    public AudioSource au;
    void Start()
    {
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit rayHit;

                if (Physics.Raycast(ray, out rayHit))
                {
                    if (rayHit.collider.CompareTag("door"))
                    {
                        // This return leaves Update entirely, so the frame also skips the close
                        // branch and the animator enable check below.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)
|| UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                            return;
                        
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("maindoor", true);
                        // doorTouched becomes true only 0.02 s later, so the close branch below
                        // does not undo the same tap that opened the door.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");

                    }
                    // On a second tap both branches run: the open branch sets maindoor true, then
                    // this one sets it back to false and stops every running AutoCloseAnim,
                    // including the one just started.
                    if (rayHit.collider.CompareTag("door"))
                    {
                        if (doorTouched == true)
                        {
                            au.enabled = true;
                            StartCoroutine("offsfx");
                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("maindoor", false);
                            StartCoroutine("Wait2", 1);

                        }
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
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        au.enabled = false;
        doorTouched = false;
        anim.SetBool("maindoor", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
   

}
