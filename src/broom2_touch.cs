/*
 * Turns a tap on the ar2-tagged collider into a short push window for broom2_push. A tap that
 * begins on that collider, and not on UI, sets both static flags, enables the audio and briefly
 * turns on the broomstick animation. offsfx clears doorTouched after one second, and a finger
 * release clears both flags 0.5 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class broom2_touch : MonoBehaviour
{
    public static bool doorTouched;
   public static bool screentouched;



    public Animator anim;
    public AudioSource au;
    private void Start()
    {
        blast.hasHouseExploded = false;
    }


    void Update()
    {
        

        // Track a single touch as a direction control.
        if (Input.touchCount > 0)
        {
           

            // Handle finger movements based on touch phase.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("ar2"))
                    {






                        // A touch over UI, or one made while a UI element is selected, leaves the
                        // flags unchanged and ends this frame's Update early.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;
                      
                        
                        au.enabled = true;
                        doorTouched = true;
                        StartCoroutine("offsfx");
                        screentouched = true;
                        anim.SetBool("broomstick", true);
                        StartCoroutine("Wait2", 1);
                       
                      

                    }

                }




            }
        }

        // Any release of touch 0 counts, even away from the broom. For example, tapping at 0 s and
        // releasing at 0.3 s ends pushing at 0.8 s, while a hold longer than 1 s ends it at 1 s
        // through offsfx.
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
        anim.SetBool("broomstick", false);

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
