/*
 * Touching a "lamp" collider raises both static flags at once, plays the audio and pulses the
 * Islamp1 animator bool true for 0.02 s, while DHlamp1PUSH reads the flags to push a Bomb1 body.
 * offsfx drops doorTouched and the sound after 1 s. When any first touch ends, WaitScreen drops
 * both flags 0.5 s later. The flags therefore stay up no longer than 1 s after the latest tap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class DHlamp1 : MonoBehaviour
{
    public Animator anim;
    public static bool doorTouched = false;
    public static bool screentouched = false;
    public AudioSource au;
    // Use this for initialization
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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("lamp"))
                    {
                        // Touches on UI are ignored, and returning also skips the touch-end check
                        // below for this frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        au.enabled = true;
                        doorTouched = true;
                        StartCoroutine("offsfx");
                        screentouched = true;

                        anim.SetBool("Islamp1", true);
                        StartCoroutine("Wait2", 1);
                    }

                }
            }
        }

        // Reacts to the end of any first touch, not only one on the lamp; a tap held 0.2 s clears
        // both flags at 0.7 s, before offsfx would at 1 s.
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
        anim.SetBool("Islamp1", false);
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
