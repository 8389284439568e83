/*
 * Makes a character sit when the first touch of a frame begins on a collider tagged "Char3",
 * unless the touch is over UI. While the character is seated, the red zone and sight objects are
 * hidden and the character sound plays. Timers switch the sound off after 2.5 seconds and, after 3
 * seconds, stand the character up and show both objects again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L23Char3 : MonoBehaviour
{
    public bool humnTouched;
    public Animator anim;
    public GameObject redZone;
    public AudioSource Character;
    public GameObject Sight;

    void Start()
    {
        redZone.SetActive(true);

    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;


                // Both a hit and the "Char3" tag are needed; a tap on anything else is ignored.
                if (Physics.Raycast(ray, out hit) && hit.collider.CompareTag("Char3"))
                {
                    if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                    {
                        return;
                    }
                    else
                    {
                        anim.SetBool("sitting", true);
                        humnTouched = true;
                        Debug.Log("sitting touched");
                        redZone.SetActive(false);
                        Character.enabled = true;
                        Sight.SetActive(false);
                        // Each tap restarts both timers, so taps at 0 s and 1 s keep the character
                        // seated until 4 s and the sound on until 3.5 s.
                        StopCoroutine("AutoCloseAnim");
                        StopCoroutine("AutoCloseSFX");
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("AutoCloseSFX");
                    }

                }
            }

        }

    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        anim.SetBool("sitting", false);
        humnTouched = false;
        redZone.SetActive(true);
        Sight.SetActive(true);
    }
    IEnumerator AutoCloseSFX()
    {
        yield return new WaitForSeconds(2.5f);
        Character.enabled = false;
    }
}
