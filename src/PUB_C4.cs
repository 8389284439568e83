/*
 * Reacts to a fresh touch on a Finish-tagged collider that is not over UI by setting the static
 * doorTouched and screentouched flags, raising the H4 animator bool, enabling the Character audio
 * and deactivating RedZone and Sight. Three coroutines undo this on separate timers of 1, 4 and
 * 0.5 seconds, the last of them started whenever touch 0 ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class PUB_C4 : MonoBehaviour
{
    public static bool doorTouched;
    public static bool screentouched;
    public Animator anim;
    public GameObject RedZone;
    public AudioSource Character;
    public GameObject Sight;
    

    void Start()
    {
        // Static flag on blast, which keeps its value across scene loads unless it is reset like
        // this.
        blast.hasHouseExploded = false;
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

                    if (hit.collider.CompareTag("Finish"))

                    {
                        if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        doorTouched = true;
                        StartCoroutine("offsfx");

                        screentouched = true;
                        anim.SetBool("H4", true);
                        StartCoroutine("Wait2", 1);

                        RedZone.SetActive(false);
                        Character.enabled = true;
                        Sight.SetActive(false);
                    }

                  

                }
            }
        }

        if (Input.touchCount > 0)

        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                StartCoroutine("WaitScreen");
            }

        }
    }
    /// <summary>
    /// Worked timing: a tap at t=0 keeps H4 true and RedZone and Sight hidden until t=4; a second
    /// tap at t=2 is still undone at t=4 by the first timer, and its own timer repeats the reset at
    /// t=6.
    /// </summary>
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(4f);
        anim.SetBool("H4", false);
        RedZone.SetActive(true);
        Sight.SetActive(true);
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
        Character.enabled = false;
        doorTouched = false;

    }

}
