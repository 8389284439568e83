/*
 * Toggles the Istable animation on taps hitting a Table collider and keeps a private shelf flag
 * matching the open state. While the shelf is open, a colliding Bomb1 object is pushed along dir
 * and left free to move except along Z. Wait and Wait2 set both flags together after 0.01 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class table9two_touch : MonoBehaviour
{
    private bool shelf;
    public Vector3 dir;
    /// <summary>
    /// Static, so all instances share one force. For dir (1,0,0) the bomb gets a force of (13,0,0).
    /// </summary>
    public static int force = 13;
    public bool doorTouched;
    public Animator anim;

    // Update is called once per frame
    void Update()
    {


        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                //perform raycast
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    // No UI check here, so taps over UI elements also toggle.
                    if (hit.collider.CompareTag("Table"))
                    {
                       
                        anim.SetBool("Istable", true);
                        StartCoroutine("Wait", 1);

                    }

                    //switch back
                    if (hit.collider.CompareTag("Table") && doorTouched)
                    {
                        doorTouched = false;
                        anim.SetBool("Istable", false);
                        StartCoroutine("Wait2", 1);
                    }
                }
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Requires a Rigidbody on the bomb, or GetComponent returns null and the calls below
        // throw.
        if (collision.gameObject.tag == "Bomb1" && shelf == true)
        {
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // The next assignment replaces this one, so only FreezePositionZ remains in effect.
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
        }
    }
    IEnumerator Wait()
    {

        yield return new WaitForSeconds(0.01f);
        doorTouched = true;
        // shelf follows doorTouched, so pushing applies only while the table is open.
        shelf = true;
    }
    IEnumerator Wait2()
    {

        yield return new WaitForSeconds(0.01f);
        doorTouched = false;
        shelf = false;

    }
}
