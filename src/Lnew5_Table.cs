/*
 * Opens a "table" animation when the first touch begins on a collider tagged "table2". Touches
 * over UI are ignored. The table closes after 2.5 seconds, or sooner on a later touch once
 * doorTouched is set. The static flags doorTouched and screentouched let other code read the touch
 * state. The animator is disabled while blast.hasHouseExploded is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class Lnew5_Table : MonoBehaviour
{
    public static bool doorTouched;

    public static bool screentouched;

    public Animator anim;

    public AudioSource au;

    private void Start()
    {
        // Clears the explosion flag on scene start so the animator is enabled in Update.
        blast.hasHouseExploded = false;
    }

    private void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("table2"))
                    {
                        // Skips touches that land on a UI element or occur while a UI element is
                        // selected.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("table", true);
                        // doorTouched turns true only after a 0.01 second delay, so it is still
                        // false when the check below runs in this same frame, and the opening
                        // touch cannot close the table at once.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    if (hit.collider.CompareTag("table2") && doorTouched)
                    {
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("table", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            // screentouched is cleared 0.5 seconds after the touch ends.
            StartCoroutine("WaitScreen");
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

    private IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.01f);
        doorTouched = true;
    }

    private IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.01f);
        doorTouched = false;
    }

    private IEnumerator WaitScreen()
    {
        yield return new WaitForSeconds(0.5f);
        screentouched = false;
    }

    /// <summary>
    /// Closes the table automatically if no later touch has stopped this coroutine first.
    /// </summary>
    private IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2.5f);
        doorTouched = false;
        anim.SetBool("table", false);
    }

    private IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }
}
