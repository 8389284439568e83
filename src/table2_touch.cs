/*
 * Tapping a collider tagged Table pulses the Istable animation bool on and, 0.01 s later, off
 * again. A Bomb1 object that collides with this object is pushed along dir with strength
 * tableforce. The animator freezes while blast.hasHouseExploded is true.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class table2_touch : MonoBehaviour

{
    /// <summary>
    /// Static, so one value is shared by every table2_touch, and a change made by any code applies
    /// to all of them.
    /// </summary>
    public static int tableforce = 8;
    public bool doorTouched;
    public Animator anim;
    public Vector3 dir;

    void Start()
    {
        blast.hasHouseExploded = false;
    }

    void Update()

    {

        if (Input.touchCount > 0)

        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)

            {

                Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit raycastHit;

                if (Physics.Raycast(raycast, out raycastHit))

                {

                    if (raycastHit.collider.CompareTag("Table"))

                    {

                        anim.SetBool("Istable", true);

                        StartCoroutine("Wait", 1);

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

    void OnCollisionEnter(Collision collision)

    {

        if (collision.gameObject.tag == "Bomb1")

        {

            Debug.Log("asdasdasdas");

            // For example, dir (1,0,0) gives a force of (8,0,0) with the default force mode, and
            // the bomb needs a Rigidbody.
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * tableforce);

        }

    }

    /// <summary>
    /// Unlike the toggle scripts, this resets the animation bool rather than doorTouched, which
    /// turns a tap into a short pulse.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.01f);
        anim.SetBool("Istable", false);
    }
}
