/*
 * Opens the gate tagged g1 on tap and exposes that state through the static doorTouched and
 * screentouched flags. A touch beginning on g1, away from UI, sets Isgate and screentouched, plays
 * chairSfx for 0.5 s, raises doorTouched 0.02 s later and closes the gate after 3 s. A later tap
 * while doorTouched holds closes it at once and clears both flags.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;

public class SwipeGates : MonoBehaviour
{
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public AudioSource chairSfx;

    // Start is called before the first frame update
    private void Start()
    {
        // Static fields outlive a scene reload, so each load clears this one; while it is true the
        // Animator is disabled at the end of Update.
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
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
                    if (hit.collider.CompareTag("g1"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        chairSfx.enabled = true;

                        anim.SetBool("Isgate", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;

                    }

                    // Runs after the block above on the same tap; since Wait raises doorTouched
                    // only 0.02 s later, an opening tap cannot pass this check.
                    if ((hit.collider.CompareTag("g1")) && doorTouched) //for closing the gate
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");

                        // Stopping by name cancels every pending auto-close, including the one
                        // started just above.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Isgate", false);

                        StartCoroutine("Wait2", 1);

                    }
                    
                }
            }
        }

        //to pause animation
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
        screentouched = false;
    }
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(0.5f);
        chairSfx.enabled = false;
    }

    //for auto closing the doors
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Isgate", false);

        chairSfx.enabled = false;
    }
}
