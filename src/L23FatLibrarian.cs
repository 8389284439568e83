/*
 * Makes a character sit for 6 seconds when the first touch of a frame begins on a collider tagged
 * "Player", unless the touch is over UI. While the character is seated, the red zone is hidden and
 * the static VisionON flag is false; the timer then restores both and stands the character up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class L23FatLibrarian : MonoBehaviour
{
    public bool humnTouched;
    public Animator anim;
    public GameObject redZone;
    /// <summary>
    /// Static, so every instance shares one value; Start sets it true.
    /// </summary>
    public static bool VisionON;

    void Start()
    {
        redZone.SetActive(true);
        VisionON = true;
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;


                if (Physics.Raycast(ray, out hit) && hit.collider.CompareTag("Player"))
                {
                    if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
                    {
                        return;
                    }
                    else
                    {
                        anim.SetBool("sitting", true);
                        humnTouched = true;
                        VisionON = false;
                        Debug.Log("fatlibrarian touched");
                        redZone.SetActive(false);
                        // Restarting the timer means a second tap 4 seconds in keeps the character
                        // seated until 10 seconds.
                        StopCoroutine("AutoCloseAnim");
                        StartCoroutine("AutoCloseAnim");
                    }

                }
            }

        }

    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(6f);
        anim.SetBool("sitting", false);
        humnTouched = false;
        redZone.SetActive(true);
        VisionON = true;
    }
}
