/*
 * Handles taps on the machine tagged ar5. A tap opens it and sets screentouched at once and
 * doorTouched 0.02 s later. A tap while doorTouched is set closes it and clears both flags. Both
 * flags are static, so every arcade5 shares them, and ar5push reads them. The animator is disabled
 * while blast.hasHouseExploded is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class arcade5 : MonoBehaviour

{

    public static bool doorTouched = false;
    public static bool screentouched = false;
    public Animator anim;
    public AudioSource chairSfx;

    // Start is called before the first frame update

    void Start()
    {
        // Clears the shared explosion flag at scene start so the animator runs.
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
                    
                       if (hit.collider.CompareTag("ar5"))
                    {
                        // A touch over UI returns from Update at once, which also skips the
                        // animator check below for that frame.
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||

                        EventSystem.current.currentSelectedGameObject != null) { return; }
                      
						chairSfx.enabled = true;
                        anim.SetBool("machine", true);

                        StartCoroutine("Wait", 1);

						StartCoroutine("AutoCloseAnim");
						StartCoroutine("soundFx");
												
						screentouched = true;


                        

                    }

                    // An opening tap never gets here, because doorTouched is only set 0.02 s
                    // later. A later tap runs the block above too, and then this block stops every
                    // AutoCloseAnim started by name.
                    if (hit.collider.CompareTag("ar5") && doorTouched)
                    {
						chairSfx.enabled = true;
						StartCoroutine("soundFx");
						StopCoroutine("AutoCloseAnim");
                        doorTouched = false;
                        anim.SetBool("machine", false);
                        StartCoroutine("Wait2", 1);
                    }

                }

            }

        }
       


        if (blast.hasHouseExploded == true)
        {
            anim.enabled = false;
        }

        else
        {
            anim.enabled = true;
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
		screentouched = false;
    }
    IEnumerator soundFx()
    {
        yield return new WaitForSeconds(0.5f);
        chairSfx.enabled = false;
    }
	/// <summary>
	/// Closes the machine if no closing tap comes within 3.5 s, but leaves screentouched set.
	/// </summary>
	IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3.5f);
        doorTouched = false;
        anim.SetBool("machine", false);
        chairSfx.enabled = false;
    }

}
