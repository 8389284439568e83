/*
 * Opens and closes a pair of wardrobe doors by tap. A hit on a wardrobeDoors-tagged collider, not
 * over UI, sets Isward on both Animators, plays the sound by enabling the AudioSource for 0.5 s
 * and starts a three-second auto-close. A later tap while doorTouched is set closes both at once.
 * doorTouched is static and shared. Start clears blast.hasHouseExploded, and Update keeps both
 * Animators disabled while it is set, freezing the doors.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class wardrobe_touch : MonoBehaviour
{

    public static bool doorTouched = false;

    public Animator anim;


    public Animator anim2;
    public AudioSource au;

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
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    if (hit.collider.CompareTag("wardrobeDoors"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;


                        au.enabled = true;
                        StartCoroutine("offsfx");


                        anim.SetBool("Isward", true);

                        anim2.SetBool("Isward", true);

                        // doorTouched turns true 0.02 s later, so this same tap does not reach the
                        // close branch.
                        StartCoroutine("Wait", 1);

                        StartCoroutine("AutoCloseAnim");





                    }


                    if (hit.collider.CompareTag("wardrobeDoors") && (doorTouched == true))


                    {

                        au.enabled = true;
                        StartCoroutine("offsfx");

                        // On a closing tap, the block above has just started a new AutoCloseAnim
                        // too; stopping by name ends all of them.
                        StopCoroutine("AutoCloseAnim");

                        doorTouched = false;

                        anim.SetBool("Isward", false);

                        anim2.SetBool("Isward", false);


                        StartCoroutine("Wait2", 1);





                    }
                }

            }

        }



        // This is checked every frame, so the doors unfreeze as soon as the flag is cleared.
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
