/*
 * Opens and shuts a dustbin by touch. Each frame, the first new touch is raycast from the main
 * camera, and a hit on a collider tagged Dustbin sets the animator bool, enables the sound and
 * starts the timers. Wait raises the static doorTouched flag, so a second tap takes the closing
 * branch; otherwise AutoCloseAnim closes the bin after 4.5 s. While blast.hasHouseExploded is
 * true, the animator stays disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class L31Dustbin : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances of this class. It is the only thing that separates an opening tap
    /// from a closing one.
    /// </summary>
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;
    // Use this for initialization
    void Start()
    {    
        // Clears the shared explosion flag, so the animator runs again when the level starts.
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

                    if (hit.collider.CompareTag("Dustbin"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)||(EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        chairSfx.enabled = true;
                        anim.SetBool("Dustbin", true);
                        // doorTouched is raised only after 0.02 s, so the closing check below
                        // stays false on the same tap that opened the bin.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }
                    if (hit.collider.CompareTag("Dustbin") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        // Closing by hand stops the pending 4.5 s auto-close, so that timer cannot
                        // fire later.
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
    /// The sound is switched on and off through the AudioSource's enabled flag, and it is cut after
    /// 0.5 s.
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
