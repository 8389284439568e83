/*
 * Opens and closes a bin on screen taps and sets two static flags that other scripts read. The
 * first touch that begins on a collider tagged bin opens the Animator, plays the sound for half a
 * second and raises screentouched, then raises doorTouched 0.02 s later. After 2 s the bin closes
 * by itself, which clears doorTouched only, unless a later tap closes it first; that tap clears
 * both flags 0.02 s later. The animator stays frozen while blast.hasHouseExploded is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class DustBin : MonoBehaviour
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
                Ray rayi = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(rayi, out hit))
                {
                    //open
                    if (hit.collider.CompareTag("bin"))
                    {
                        Debug.Log("Wastefuck");
                        chairSfx.enabled = true;
                        anim.SetBool("Isbin", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("soundFx");
                        screentouched = true;
                    }

                    //close
                    if (hit.collider.CompareTag("bin") && doorTouched)
                    {
                        Debug.Log("its you");
                        chairSfx.enabled = true;
                        StartCoroutine("soundFx");
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("Isbin", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
        ///if bomb hit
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
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(2f);
        doorTouched = false;
        anim.SetBool("Isbin", false);
        chairSfx.enabled = false;
    }
}//class end
