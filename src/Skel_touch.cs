/*
 * Reacts when the first touch begins on a collider tagged Player, unless it is over UI or an
 * EventSystem object is selected. The audio plays for one second, the Animator bool leg is set and
 * cleared again 0.02 seconds later, and both static flags are raised. offsfx clears doorTouched
 * after one second, and the end of any first touch starts WaitScreen, which clears both flags half
 * a second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Skel_touch : MonoBehaviour
{
    public static bool doorTouched;
    public static bool screentouched;


    public Animator anim;
    public AudioSource au;

    // Start is called before the first frame update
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
                Ray touchpos = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                if (Physics.Raycast(touchpos, out RaycastHit hitcollider))
                {
                    if (hitcollider.collider.CompareTag("Player"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (EventSystem.current.currentSelectedGameObject != null))
                        {

                            return;

                        }
                        au.enabled = true;
                        doorTouched = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("leg", true);
                        StartCoroutine("Wait2", 1);

                    }
                }
            }
        }

        // Checked apart from the tap, so a touch that ends anywhere on screen still schedules the
        // reset.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                StartCoroutine("WaitScreen");

            }
        }
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        // Clearing the bool 0.02 seconds after setting it makes each tap a short pulse rather than
        // a held state.
        anim.SetBool("leg", false);
    }
    IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(0.5f);
        screentouched = false;
        doorTouched = false;
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
        doorTouched = false;
    }
}
