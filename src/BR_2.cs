/*
 * Opens and closes one animated object when the first touch begins on a collider tagged dr2,
 * unless the touch is over UI or an EventSystem object is selected. A tap sets the Animator bool
 * chair, plays chairSfx for half a second and, 0.02 seconds later, sets doorTouched; a tap while
 * open closes it, otherwise AutoCloseAnim closes it after two seconds. The flags are static and
 * shared by all BR_2 instances; Start clears blast.hasHouseExploded, and the Animator runs only
 * while it stays false.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BR_2 : MonoBehaviour
{
    public static bool doorTouched;
    public static bool screentouched;


    public Animator anim;
    public AudioSource chairSfx;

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
                    if (hitcollider.collider.CompareTag("dr2"))
                    {
                        // Returning here also skips the Animator toggle at the end of Update for
                        // this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (EventSystem.current.currentSelectedGameObject != null))
                        {

                            return;

                        }
                        chairSfx.enabled = true;

                        anim.SetBool("chair", true);

                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;

                    }

                    // Reached only on a later tap, since Wait sets doorTouched 0.02 seconds after
                    // the first; the block above has already run this frame, so its SetBool(true)
                    // is overridden here.
                    if (hitcollider.collider.CompareTag("dr2") && doorTouched)
                    {
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");

                        StopCoroutine("AutoCloseAnim");

                        doorTouched = false;
                        anim.SetBool("chair", false);
                        StartCoroutine("Wait2", 1);

                    }
                }
            }

        }


        if (!blast.hasHouseExploded)
        {
            anim.enabled = true;

        }
        else
        {

            anim.enabled = false;
        }

    }








    IEnumerator Wait() // just delays door opening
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
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2f);
        doorTouched = false;
        anim.SetBool("chair", false);
        chairSfx.enabled = false;
    }

}
