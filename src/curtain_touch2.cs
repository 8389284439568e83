/*
 * Opens and closes four curtain animations together when the first touch of a frame hits an object
 * tagged "Curtain2". The four "IsCurtain" bools and four BoxColliders are switched as one group.
 * An opening tap arms doorTouched after 0.02 s, so a later tap closes the group. AutoCloseAnim
 * restores everything after 3 s unless a closing tap cancels it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class curtain_touch2 : MonoBehaviour
{
    /// <summary>
    /// Static but declared in this class, so it is shared among curtain_touch2 instances and kept
    /// apart from curtain_touch's flag.
    /// </summary>
    public static bool doorTouched;
    
    public AudioSource au;
[Header("Animators")]
    public Animator anim1;  public Animator anim2;
    public Animator anim3;  public Animator anim4;
    [Header("boxC")]
    public BoxCollider bc1;  public BoxCollider bc2;    public BoxCollider bc3;  public BoxCollider bc4;
   
   
      private void Start() {
          // Clears the static explosion flag when the scene starts; nothing here reads it.
          blast.hasHouseExploded=false;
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
                    
                    if (hit.collider.CompareTag("Curtain2"))
                    {
                        // A tap on UI over the curtain makes Update return before anything
                        // changes.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                        {
                            //exit function if clicked on UI
                            return;
                        }
                        
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim1.SetBool("IsCurtain", true); anim2.SetBool("IsCurtain", true);
                        anim3.SetBool("IsCurtain", true); anim4.SetBool("IsCurtain", true);
                       
                        // With the colliders off, raycasts pass through these four while they are
                        // open; closing turns them back on.
                        bc1.enabled = false; bc2.enabled = false; bc3.enabled = false; bc4.enabled = false;
                        StartCoroutine("Wait", 1);
                        StartCoroutine("AutoCloseAnim");
                    }

                    // In the opening frame doorTouched is still false, because Wait delays it 0.02
                    // s, so the same tap cannot close the curtains.
                    if (hit.collider.CompareTag("Curtain2") && doorTouched)
                    {
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        // Cancels every running AutoCloseAnim by name, so a stale 3 s timer cannot
                        // close the curtains again.
                        StopCoroutine("AutoCloseAnim");
                            doorTouched = false;
                            anim1.SetBool("IsCurtain", false); anim2.SetBool("IsCurtain", false);
                            anim3.SetBool("IsCurtain", false); anim4.SetBool("IsCurtain", false);
                            bc1.enabled = true; bc2.enabled = true; bc3.enabled = true; bc4.enabled = true;
                            StartCoroutine("Wait2", 1);
                    }
                }
            }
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
    /// <summary>
    /// Example: with no second tap, a tap at 0 s silences the sound at 1 s and closes all four
    /// curtains at 3 s with colliders restored.
    /// </summary>
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3);
        doorTouched = false;
        anim1.SetBool("IsCurtain", false); anim2.SetBool("IsCurtain", false);
        anim3.SetBool("IsCurtain", false); anim4.SetBool("IsCurtain", false);
        bc1.enabled = true; bc2.enabled = true; bc3.enabled = true; bc4.enabled = true;
    }
     IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);

        au.enabled = false;
    }
}
