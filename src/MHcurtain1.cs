/*
 * Opens and closes a set of five curtains when the first touch begins on a collider tagged
 * Curtain. Opening sets IsCurtain on all five Animators, turns off all five box colliders and
 * plays the sound for 1 s. The static doorTouched is raised 0.02 s later, and after 3 s the
 * curtains close themselves and the colliders come back. A later tap that still hits a Curtain
 * collider while doorTouched is set closes them at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MHcurtain1 : MonoBehaviour
{
    /// <summary>
    /// Static, so every MHcurtain1 in the scene shares this flag; Start does not reset it.
    /// </summary>
    public static bool doorTouched;

    [Header("Animators")]
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;
    public Animator anim4;
    public Animator anim5;

    [Header("boxC")]
    public BoxCollider bc1;
    public BoxCollider bc2;
    public BoxCollider bc3;
    public BoxCollider bc4;
    public BoxCollider bc5;

    public AudioSource au;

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
                    //1to5  open
                    if (hit.collider.CompareTag("Curtain"))
                    {
                        // A touch over a UI element, or any current UI selection, returns from
                        // Update, so neither branch runs for that tap.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }

                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim1.SetBool("IsCurtain", true);
                        anim2.SetBool("IsCurtain", true);
                        anim3.SetBool("IsCurtain", true);
                        anim4.SetBool("IsCurtain", true);
                        anim5.SetBool("IsCurtain", true);
                        // Disabled colliders take part in no collisions or raycasts until a close
                        // turns them back on.
                        bc1.enabled = false;
                        bc2.enabled = false;
                        bc3.enabled = false;
                        bc4.enabled = false;
                        bc5.enabled = false;
                        // Raising doorTouched a moment later keeps the close check below from
                        // firing on the same tap that opened the curtains.
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    //5to1  close
                    if(hit.collider.CompareTag("Curtain")&&doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        // Stops every AutoCloseAnim started by name, including one the open branch
                        // just started, so no delayed close repeats this one.
                        StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim1.SetBool("IsCurtain", false);
                        anim2.SetBool("IsCurtain", false);
                        anim3.SetBool("IsCurtain", false);
                        anim4.SetBool("IsCurtain", false);
                        anim5.SetBool("IsCurtain", false);
                        bc1.enabled = true;
                        bc2.enabled = true;
                        bc3.enabled = true;
                        bc4.enabled = true;
                        bc5.enabled = true;
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }//update end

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
        // Three seconds after an open, this closes the curtains unless a tapped close has already
        // stopped it.
        yield return new WaitForSeconds(3f);
        doorTouched = false;
        anim1.SetBool("IsCurtain", false);
        anim2.SetBool("IsCurtain", false);
        anim3.SetBool("IsCurtain", false);
        anim4.SetBool("IsCurtain", false);
        anim5.SetBool("IsCurtain", false);
        bc1.enabled = true;
        bc2.enabled = true;
        bc3.enabled = true;
        bc4.enabled = true;
        bc5.enabled = true;
    }
   
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }

}//class end
