/*
 * Opens and closes a pair of basement animators from touch taps. A tap on a collider tagged
 * basement sets both base parameters, plays a half-second sound and turns off d1 and d2. A later
 * tap while doorTouched is set closes the animators. Opening also arms AutoCloseAnim, which closes
 * them after 3 seconds, and both kinds of close re-enable d1 and d2 through ONBOX half a second
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L26BaSEMentExit : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share it. Wait sets it 0.02 s after an open tap, and that delay
    /// stops the opening tap itself from passing the close check further down.
    /// </summary>
    public static bool doorTouched;
    public static bool touchedd;
    public Animator anim;
    public Animator anim1;
    public AudioSource sfx;
    public BoxCollider d1;
    public BoxCollider d2;

    // Start is called before the first frame update
    private void Start()
    {
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    private void Update()
    {
        if ( Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("basement"))
                    {
                        // Ignores taps over a UI element or while one is selected, leaving Update
                        // for this frame.
                        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        touchedd = true;
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("base", true);
                        anim1.SetBool("base", true);

                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        d1.enabled = false;
                        d2.enabled = false;
                    }

                    // This is evaluated after the open block on the same tap. A close tap
                    // therefore first re-runs the open steps, and this block then overrides them.
                    if (hit.collider.CompareTag("basement") && doorTouched == true)
                    {
                        sfx.enabled = true;
                        StartCoroutine("offsfx");
                        // Stopping by name cancels every running AutoCloseAnim on this component,
                        // including the one just started above, so no auto-close follows a manual
                        // close.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("base", false);
                        anim1.SetBool("base", false);

                        StartCoroutine("Wait2", 1);
                        StartCoroutine("ONBOX", 1);
                    }
                }
            }
        }
    }

    private IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = true;
    }

    private IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        doorTouched = false;
    }

    private IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        doorTouched = false;
        anim.SetBool("base", false);
        anim1.SetBool("base", false);
        StartCoroutine("ONBOX", 1);
    }

    private IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        sfx.enabled = false;
        touchedd = false;
    }

    private IEnumerator ONBOX()
    {
        yield return new WaitForSeconds(0.5f);
        d1.enabled = true;
        d2.enabled = true;
    }
}
