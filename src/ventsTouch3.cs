/*
 * Toggles a third vent route by tap. A hit on a Vent3-tagged collider, not over UI, activates fx
 * and way and hides them again after two seconds; a later tap while doorTouched is set hides them
 * at once. doorTouched is static, so it is shared across instances and visible to other scripts.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class ventsTouch3 : MonoBehaviour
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

                    if (hit.collider.CompareTag("Vent3"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;




                        fx.SetActive(true);
                        way.SetActive(true);


                        StartCoroutine("AutoCloseAnim");


                        // The flag turns true only after 0.02 s, so the close branch below is
                        // skipped on the opening tap.
                        StartCoroutine("Wait", 1);






                    }


                    if (hit.collider.CompareTag("Vent3") && (doorTouched == true))


                    {


                        fx.SetActive(false);
                        way.SetActive(false);

                        // Stopping by name ends every AutoCloseAnim this component started,
                        // including the one the opening block just began on this tap.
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
        yield return new WaitForSeconds(2f);

        doorTouched = false;

        fx.SetActive(false);
        way.SetActive(false);


    }
}
