/*
 * Opens and closes a TV stand by tapping it. A tap on a tvstand-tagged collider sets the
 * Animator's Istv flag; doorTouched turns true 0.02 s later so the same tap does not also close
 * it, and the next tap clears Istv. Start clears blast.hasHouseExploded, and Update keeps the
 * Animator disabled while that flag is set.
 */
using System.Collections;
using UnityEngine;

public class tvstand_touch : MonoBehaviour
{
    public float speed;

    public bool doorTouched = false;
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

                    if (hit.collider.CompareTag("tvstand"))
                    {



                        Debug.Log("chair opened");
                        anim.SetBool("Istv", true);
                        StartCoroutine("Wait");






                    }


                    if (hit.collider.CompareTag("tvstand") && (doorTouched == true))


                    {
                        Debug.Log("chair closed");
                        anim.SetBool("Istv", false);

                        StartCoroutine("Wait2");






                    }
                }

            }

        }


        // Disabling the Animator freezes the stand in its current pose after the house explodes;
        // it is re-enabled every frame otherwise.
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
}
