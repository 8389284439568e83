/*
 * Tapping an object tagged Chair toggles the Ischair animator flag. Opening arms doorTouched after
 * 0.02 s, the next tap closes, and AutoCloseAnim closes it after 3 s otherwise. There is no sound
 * and no UI check here.
 */
using UnityEngine;
using System.Collections;

public class chair2 : MonoBehaviour
{

    public bool doorTouched;
    public Animator anim;
    void Start()
    {

        blast.hasHouseExploded = false;
    }
    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.CompareTag("Chair"))
                {
                    // AutoCloseAnim starts on every Chair tap. On an armed tap, the close block
                    // below stops it again in the same frame.
                    StartCoroutine("AutoCloseAnim");
                    anim.SetBool("Ischair", true);
                    StartCoroutine("Wait", 1);

                }


                if (hit.collider.CompareTag("Chair") && doorTouched == true)
                {
                    // Clearing doorTouched here means only one close runs per arming, until a
                    // later opening tap re-arms it through Wait.
                    doorTouched = false;
                    StopCoroutine("AutoCloseAnim");
                    anim.SetBool("Ischair", false);
                    StartCoroutine("Wait2", 1);
                }
            }
        }
        // This check runs every frame, so the animator follows blast.hasHouseExploded as soon as
        // the flag changes; Start resets the flag to false.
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
    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim.SetBool("Ischair", false);
    }
}
