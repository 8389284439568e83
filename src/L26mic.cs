/*
 * Turns a tap on the Mic-tagged object into a short window in which L26micpush may shove bombs.
 * The tap plays the sound, pulses the mic animation and sets the static doorTouched and
 * screentouched flags. Coroutines clear the flags again: offsfx after one second, and WaitScreen
 * half a second after any first touch ends. Start also resets blast.hasHouseExploded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class L26mic : MonoBehaviour
{
    public static bool doorTouched, screentouched;
    public Animator anim;
    public AudioSource au;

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
                    if (hit.collider.CompareTag("Mic"))
                    {
                        // Taps that land on UI are ignored, so on-screen buttons over the mic do
                        // not trigger it.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        doorTouched = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("mic", true);
                        StartCoroutine("Wait2", 1);
                    }
                }

            }

        }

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
        // The mic bool is cleared 0.02 seconds after being set, so the animator sees it only as a
        // brief pulse.
        anim.SetBool("mic", false);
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
