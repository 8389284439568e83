/*
 * Pushes a rigidbody along a set direction on every physics step, and stops the push when the
 * object hits or enters things with certain tags. Start launches a coroutine that waits one second
 * and then sets a small force. FixedUpdate applies direction times force while isMoving is true,
 * and zeroes force otherwise. The collision and trigger handlers either zero force or clear
 * isMoving.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level22DupBmb : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance of this component.
    /// </summary>
    public static bool hasExploded;
    public float force;
    public bool isMoving;
    public static bool hasHouseExploded;
    public Vector3 direction;
    public bool onGround;

    // Use this for initialization
    void Start()
    {
        StartCoroutine("wait", 1);


    }

    void FixedUpdate()
    {
        if (isMoving)
        {
            // AddForce uses its default continuous mode, so with direction (1,0,0) and force 0.07
            // the body is pushed 0.07 along x each physics step, scaled by mass.
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            // This also wipes out the 0.07 that wait sets if isMoving is false by then.
            force = 0;
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lavatory")
        {
            // Only the lavatory tag clears isMoving. Other tags zero force but leave isMoving
            // true, so AddForce keeps running with zero.
            isMoving = false;
        }

        if (collision.gameObject.tag == "sink")
        {

            force = 0;

        }

        if (collision.gameObject.tag == "BookRack")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "Table")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "lamp")
        {
            force = 0;

        }
        if (collision.gameObject.tag == "bucket")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "rack")
        {
            force = 0;

        }
    }
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "b6")
        {
            force = 0;
        }

        if (other.gameObject.tag == "b5") {

            force = 0;
        }

        if (other.gameObject.tag == "Pusher")
        {
            force = 0;
        }
        if (other.gameObject.tag == "lamp")
        {
            force = 0;
        }
        if (other.gameObject.tag == "Fan")
        {
            force = 0;
        }

        if (other.gameObject.tag == "lavatory")
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "sink")
        {

            force = 0;

        }

        if (other.gameObject.tag == "BookRack")
        {
            force = 0;
        }
        if (other.gameObject.tag == "Table")
        {
            force = 0;
        }
        if (other.gameObject.tag == "lamp")
        {
            force = 0;

        }
        if (other.gameObject.tag == "bucket")
        {
            force = 0;
        }

        if (other.gameObject.tag == "rack")
        {
            force = 0;

        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        onGround = true;
        force = .07f;
    }
}
