/*
 * Moves a bomb along direction until it meets one of several tagged objects, and runs the shared
 * L24Manager countdown once the bomb has landed. Start loads the countdown from the manager's
 * delay. One second later, wait marks the bomb grounded and gives it a push force.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl24Bomb : MonoBehaviour
{
    public static Lvl24Bomb instance = null;
    public float force;
    public bool isMoving;
    public Vector3 direction;

    public bool onGround;

    void Awake()
    {
        // Each Awake overwrites this, so with several bombs it points at the one that woke last.
        instance = this;
    }

    void Start()
    {
        StartCoroutine("wait", 1);
        L24Manager.countdown = L24Manager.instance.delay;
    }
    void FixedUpdate()
    {
        if(onGround == true)
        {
            // Inside FixedUpdate deltaTime is the fixed step, so with delay 5 and a 0.02 s step
            // the countdown reaches zero 250 steps after landing.
            L24Manager.countdown -= Time.deltaTime;
        }
        if (L24Manager.instance.bombsSafeCount == 2)
        {
            onGround = false;
        }

        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            // Once the bomb stops, force stays at zero, so setting isMoving again adds no push
            // until force is reset.
            force = 0;
        }

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Chair")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "BookRack")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Carpet")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "lamp")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "cprd")
        {
            isMoving = false;
        }


    }

    void OnTriggerEnter(Collider other)
    { 
        if (other.gameObject.tag == "Case")
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "Carpet")
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "Pusher")
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "lamp")
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "Fan")
        {
            isMoving = false;
        }

    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        onGround = true;
        force = 0.04f;
    }
}
