/*
 * Toggles a fourth vent route by tap. A hit on a Vent4-tagged collider activates the fx and way
 * objects and starts a three-second auto-close, even when the touch is over UI; a later tap while
 * the static doorTouched is set hides them at once.
 */
using System.Collections;
using UnityEngine;

public class ventsTouch4 : MonoBehaviour
{
    public static bool doorTouched = false;
    public GameObject fx;
    public GameObject way;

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

                    if (hit.collider.CompareTag("Vent4"))
                    {




                        fx.SetActive(true);
                        way.SetActive(true);


                        StartCoroutine("AutoCloseAnim");


                        // doorTouched becomes true 0.02 s later, so the same tap never reaches the
                        // close branch.
                        StartCoroutine("Wait", 1);






                    }


                    if (hit.collider.CompareTag("Vent4") && (doorTouched == true))


                    {


                        fx.SetActive(false);
                        way.SetActive(false);

                        // Stopping by name ends every AutoCloseAnim this component started,
                        // including the one the block above started on this tap.
                        StopCoroutine("AutoCloseAnim");

                        StartCoroutine("Wait2", 1);






                    }
                }

            }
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
        yield return new WaitForSeconds(3f);

        doorTouched = false;

        fx.SetActive(false);
        way.SetActive(false);


    }
}
