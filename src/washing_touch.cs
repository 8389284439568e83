/*
 * Opens and closes a washing machine door by tap. A hit on a Washing-tagged collider, not over UI,
 * plays the sound for 1 s, disables the BoxCollider bc, sets Iswash and starts a four-second
 * auto-close. A later tap while doorTouched is set closes it early. Every path that closes the
 * door also re-enables bc, so the collider is off only while the door is open. instance holds the
 * last component to run Awake.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class washing_touch : MonoBehaviour {
    public static washing_touch instance = null;
    public float speed;

    public bool doorTouched = false;
    public Animator anim;
    public BoxCollider bc;
    public AudioSource au;
    void Awake()
    {
        instance = this;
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

                    if (hit.collider.CompareTag("Washing"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;

                        au.enabled = true;
                        StartCoroutine("offsfx");



                        Debug.Log("shelf opened");
                        bc.enabled = false;
                        anim.SetBool("Iswash", true);

                        // doorTouched turns true 0.05 s later, so the opening tap never also
                        // closes the door.
                        StartCoroutine("Wait", 1);

                        StartCoroutine("AutoCloseAnim");





                    }


                    if (hit.collider.CompareTag("Washing") && (doorTouched == true))


                    {


                        au.enabled = true;
                        StartCoroutine("offsfx");


                        // Stopping by name also ends the AutoCloseAnim the block above started on
                        // this same tap.
                        StopCoroutine("AutoCloseAnim");
                        bc.enabled = true;

                        doorTouched = false;

                        anim.SetBool("Iswash", false);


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

        bc.enabled = true;
    }

    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(4f);
        doorTouched = false;
        bc.enabled = true;
        anim.SetBool("Iswash", false);
    }

    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
