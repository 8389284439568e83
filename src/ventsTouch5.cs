/*
 * Toggles a fifth vent route by tap. A hit on a Vent5-tagged collider, not over UI, activates fx
 * and way and starts a three-second auto-close; a later tap while doorTouched is set hides them at
 * once. doorTouched is static, so all instances of this class and other scripts share one value.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class ventsTouch5 : MonoBehaviour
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

                    if (hit.collider.CompareTag("Vent5"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;




                        fx.SetActive(true);
                        way.SetActive(true);


                        StartCoroutine("AutoCloseAnim");


                        // The flag turns true 0.02 s later, so the close check below fails on the
                        // tap that opened the vent.
                        StartCoroutine("Wait", 1);






                    }


                    if (hit.collider.CompareTag("Vent5") && (doorTouched == true))


                    {


                        fx.SetActive(false);
                        way.SetActive(false);

                        // Stopping by name ends every AutoCloseAnim this component started,
                        // including the one started by the opening block on this same tap.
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
