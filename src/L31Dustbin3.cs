/*
 * Opens and shuts a fourth dustbin by touch, reacting to the tag Dustbin4 and driving the animator
 * bool named Dustbin. A new first touch is raycast from the main camera. A matching hit runs the
 * opening branch; if doorTouched has been raised since an earlier tap, the closing branch then
 * reverses it. Three coroutines time the 0.02 s arming delay, the 0.5 s sound and the 4.5 s
 * auto-close. The animator is disabled while blast.hasHouseExploded is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Dustbin3 : MonoBehaviour
{
    /// <summary>
    /// Static and shared by all instances of this class. Its value decides whether a tap only opens
    /// the bin or opens and then closes it.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {    
        // Clears the shared explosion flag so the animator runs at level start.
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
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    if (hit.collider.CompareTag("Dustbin4"))
                    {
                        // Tapping through UI, or while UI holds the selection, does nothing. The
                        // return also skips the animator sync for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("Dustbin", true);
                        // The 0.02 s delay keeps the closing branch below from firing on this same
                        // tap.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    if (hit.collider.CompareTag("Dustbin4") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Stopping the auto-close by name cancels every queued instance of it.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Dustbin", false);
                        StartCoroutine("Wait2", 1);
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
        yield return new WaitForSeconds(.02f);
        doorTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(.02f);
        doorTouched = false;
        screentouched = false;
    }
    /// <summary>
    /// Example: sound enabled at 0 s is cut at 0.5 s, well before the 4.5 s auto-close.
    /// </summary>
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(.5f);
        chairSfx.enabled = false;
    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4.5f);
        doorTouched = false;
        anim.SetBool("Dustbin", false);
        chairSfx.enabled = false;
    }
}
