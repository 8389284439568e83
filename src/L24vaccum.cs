/*
 * Turns a vacuum on and off by tap, but only after L24Box.BoxMoved is set. Switching on enables
 * the sound, the fx and puller objects and the static vacON1 flag, and vacTouched follows 0.02 s
 * later. A second tap, a 3 s timer, or any tap that hits a collider while BoxMoved is false
 * switches it all off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class L24vaccum : MonoBehaviour
{
    bool vacTouched;
    int speed;
    public GameObject fx;
    public GameObject puller;
    public static bool vacON1;
    public AudioSource au;
    void Start()
    {

    }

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
                    if (( hit.collider.CompareTag("vc1")) && L24Box.BoxMoved)
                    {

                        // A tap over UI, or made with a UI object selected, returns from Update
                        // before the shut-off blocks below can run.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;
                        au.enabled = true;
                        vacON1 = true;
                        fx.SetActive(true);
                        puller.SetActive(true);
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                        Debug.Log("vc");
                    }

                    // Checked on every tap that hits any collider, so while BoxMoved is false
                    // every such tap forces the vacuum off.
                    if (L24Box.BoxMoved == false)
                    {
                        au.enabled = false;
                        vacTouched = false;
                        vacON1 = false;
                        fx.SetActive(false);
                        puller.SetActive(false);
                    }
                    // On a second tap the block above has already switched everything on this
                    // frame; this block then stops AutoCloseAnim by name and switches everything
                    // off again.
                    if ((hit.collider.CompareTag("vc1")) && vacTouched)
                    {

                        au.enabled = false;
                        StopCoroutine("AutoCloseAnim");
                        vacTouched = false;
                        vacON1 = false;
                        fx.SetActive(false);
                        puller.SetActive(false);
                        StartCoroutine("Wait2", 1);
                    }

                }
            }
        }

    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.02f);
        vacTouched = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.02f);
        vacTouched = false;
    }

    /// <summary>
    /// Switches the vacuum off 3 s after the last switch-on tap unless a closing tap stops it by
    /// name.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        au.enabled = false;
        vacTouched = false;
        vacON1 = false;
        fx.SetActive(false);
        puller.SetActive(false);
    }
}
