/*
 * Opens a shelf animation when the first touch begins on a collider tagged "Player". It sets
 * IsHidden on this object's Animator, plays the sound for 1.2 seconds and starts a three-second
 * auto-close. doorTouched becomes true 0.05 seconds later, and a tap after that closes the shelf
 * at once. Unlike the tool scripts it has no UI check, so taps over UI still reach the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class touch_door : MonoBehaviour
{
    public float speed;
    public bool doorTouched;
    public AudioSource au;
    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray toolTouch = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(toolTouch, out hit))
                {
                    if (hit.collider.CompareTag("Player"))
                    {
                        Debug.Log("shelf opened");
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        GetComponent<Animator>().SetBool("IsHidden", true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }
                    // With doorTouched set, the same tap also reaches this block and closes the
                    // shelf. StopCoroutine by name halts the AutoCloseAnim started a moment
                    // earlier. Wait and Wait2 both take 0.05 seconds, so whichever finishes last
                    // sets doorTouched.
                    if (hit.collider.CompareTag("Player") && doorTouched == true)
                    {
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        GetComponent<Animator>().SetBool("IsHidden", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = true;
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.05f);
        doorTouched = false;
    }
    /// <summary>
    /// Closes the shelf three seconds after opening unless a closing tap has stopped this routine
    /// first.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        GetComponent<Animator>().SetBool("IsHidden", false);
    }
    /// <summary>
    /// Disabling the AudioSource after 1.2 seconds ends the open sound.
    /// </summary>
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1.2f);
        au.enabled = false;
    }
}
