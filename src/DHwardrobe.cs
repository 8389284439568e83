/*
 * Opens a pair of wardrobe doors, each driven by its own Animator, when the first touch of a frame
 * hits a collider tagged wardrobeDoors, and closes them on the next such tap or after three
 * seconds. Wait sets the static doorTouched flag 0.02 s after opening, and that flag sends the
 * next tap to the closing branch. Because the flag is static, every DHwardrobe in the scene shares
 * it. The door sound is turned on with each tap and offsfx turns it off half a second later. While
 * blast.hasHouseExploded is set, both Animators are disabled on every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DHwardrobe : MonoBehaviour
{
    public Animator anim;
    public Animator anim2;
    /// <summary>
    /// Shared by all instances, so one wardrobe's Wait or AutoCloseAnim changes it for the others
    /// as well.
    /// </summary>
    public static bool doorTouched;

    public AudioSource au;

    // Start is called before the first frame update
    void Start()
    {
        // Resets the scene-wide explosion flag at start so that both animators run.
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;

                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider.CompareTag("wardrobeDoors"))
                        {
                            // Touches over UI are ignored; the early return also skips the
                            // animator update below.
                            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            {
                                return;
                            }

                            au.enabled = true;
                            StartCoroutine("offsfx");

                            anim.SetBool("Isward", true);
                            anim2.SetBool("Isward", true);
                            StartCoroutine("Wait", 1);
                            StartCoroutine("AutoCloseAnim");
                        }

                        // Both branches run on a closing tap: the doors are set open and then
                        // closed in the same frame, so they end up closed.
                        if (hit.collider.CompareTag("wardrobeDoors") && doorTouched)
                        {
                            au.enabled = true;
                            StartCoroutine("offsfx");

                            StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim.SetBool("Isward", false);
                            anim2.SetBool("Isward", false);

                            StartCoroutine("Wait2", 1);
                        }

                    }




                }
            }
        }

        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
            anim2.enabled = false;
        }
        else
        {
            anim.enabled = true;
            anim2.enabled = true;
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

    }

    IEnumerator AutoCloseAnim()
    {
        // After three seconds with no closing tap, the sound stops and both doors close.
        yield return new WaitForSeconds(3f);
        au.enabled = false;
        doorTouched = false;
        anim.SetBool("Isward", false);
        anim2.SetBool("Isward", false);
    }
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(0.5f);
        au.enabled = false;
    }

}
